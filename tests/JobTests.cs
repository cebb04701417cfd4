/*
 * These xUnit tests build the scene through Player.Build and then drive the scripts with the
 * stub's Input.Frame and Input.Click. They check positions, directions and which panels are
 * active. Each test rebuilds the shared static scene, so a test does not depend on the ones run
 * before it. The expected distances assume the stub's fixed frame time of one sixtieth.
 */
using UnityEngine;
using Xunit;

public class JobTests
{
    /// <summary>
    /// Compares each axis to four decimal places, so float rounding in the quaternion math does not
    /// fail a test.
    /// </summary>
    static void At(float x, float y, float z, Vector3 v)
    {
        Assert.Equal(x, v.x, 4);
        Assert.Equal(y, v.y, 4);
        Assert.Equal(z, v.z, 4);
    }

    static Transform Spawn(out FurnitureList_Controls controls)
    {
        controls = Player.Build(out var chair);
        controls.OpenList();
        Assert.True(controls.furnitureList.activeSelf && controls.blocker.activeSelf);
        controls.SpawnProp(chair);
        // Instantiate's new GameObject is appended to the scene, so the last entry is the chair
        // just spawned.
        return GameObject.scene[^1].transform;
    }

    [Fact]
    public void CameraFliesAndTurnsWithItsKeys()
    {
        var camera = Player.Build(out _).deCamera.transform;
        Input.Frame(KeyCode.W, KeyCode.Space);
        // The camera starts at the origin, so these values are the movement from one frame.
        At(0, .4f / 60, .005f, camera.position);
        Input.Frame(KeyCode.S, KeyCode.LeftShift);
        // From z 0.005, one frame of S with LeftShift is expected to end at -0.007, a step of
        // 0.012.
        At(0, 0, -.007f, camera.position);
        Input.Frame(KeyCode.A);
        // Forward starts as (0, 0, 1), so a turn about y shows up as the sign of x.
        Assert.True(camera.forward.x < 0);
        Input.Frame(KeyCode.D);
        Input.Frame(KeyCode.D);
        Assert.True(camera.forward.x > 0);
    }

    [Fact]
    public void OpenListThenSpawnPropPutsAChairAtTheSpawnPointInMoveMode()
    {
        var chair = Spawn(out var controls);
        At(0, 0, 2, chair.position);
        Assert.False(controls.furnitureList.activeSelf || controls.blocker.activeSelf);
        Assert.True(controls.moveFurnitureModeCanvas.activeSelf);
    }

    [Fact]
    public void ArrowsMoveTheChairAlongItsAxesAndLettingGoOfRTurnsItLeft()
    {
        var chair = Spawn(out _);
        Input.Frame(KeyCode.UpArrow, KeyCode.LeftArrow);
        // From the spawn point (0, 0, 2), one frame is expected to move 0.01 in negative x and
        // 0.01 in positive z.
        At(-.01f, 0, 2.01f, chair.position);
        Input.Frame(KeyCode.DownArrow, KeyCode.RightArrow, KeyCode.R);
        // DownArrow and RightArrow bring the chair back to (0, 0, 2). While R is held, the chair
        // is not yet turned.
        At(0, 0, 1, chair.forward);
        Input.Frame();
        // The empty frame releases R, so GetKeyUp reports it, and the chair now faces negative x.
        At(-1, 0, 0, chair.forward);
        Input.Frame(KeyCode.UpArrow);
        // UpArrow moves along the chair's own forward, now negative x, so the chair goes from (0,
        // 0, 2) to (-0.01, 0, 2).
        At(-.01f, 0, 2, chair.position);
    }

    [Fact]
    public void LettingGoOfReturnPlacesTheChairAndClickRemovesOnlyAPlacedOne()
    {
        var chair = Spawn(out var controls);
        // The clone's collider is still off, so this click reaches no script and the chair stays.
        Input.Click(chair.gameObject);
        Input.Frame(KeyCode.Return);
        Assert.True(controls.moveFurnitureModeCanvas.activeSelf);
        // Return is released in this frame, so the expectations after it are those of a placed
        // chair.
        Input.Frame();
        Input.Frame(KeyCode.UpArrow);
        At(0, 0, 2, chair.position);
        Assert.False(controls.moveFurnitureModeCanvas.activeSelf);
        Input.Click(chair.gameObject);
        // The stub's Destroy removes the object at once, so the scene no longer holds it right
        // after the click.
        Assert.DoesNotContain(chair.gameObject, GameObject.scene);
    }

    [Fact]
    public void PauseGameStopsAndRestartsTheCameraOnItsTwoWordsOnly()
    {
        var controls = Player.Build(out _);
        var camera = controls.deCamera.GetComponent<Camera_Controls>();
        controls.PauseGame("Pause");
        // The capitalised word is expected to do nothing, because only "pause" and "unpause" are
        // expected to act.
        Assert.False(controls.pauseMenu.activeSelf);
        controls.PauseGame("pause");
        Assert.True(controls.pauseMenu.activeSelf && controls.blocker.activeSelf);
        Assert.False(camera.enabled);
        controls.PauseGame("unpause");
        Assert.False(controls.pauseMenu.activeSelf || controls.blocker.activeSelf);
        Assert.True(camera.enabled);
    }

    [Fact]
    public void QuitTheGameEndsIt()
    {
        Player.Build(out _).QuitTheGame();
        Assert.False(Application.isPlaying);
    }
}
