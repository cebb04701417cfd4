/*
 * Builds a scene of stub GameObjects for the furniture scripts, then runs typed commands against
 * it. The scene holds a canvas with FurnitureList_Controls, a camera, four hidden panels and a
 * spawn point, and a chair prefab is kept outside the scene. Each input line calls a controls
 * method, clicks a scene object by index, or runs as one frame of held keys. After each line,
 * every active object is printed. The loop stops when input ends or Application.isPlaying turns
 * false.
 */
using UnityEngine;

// Does the player's part: builds the room as its scene would, then plays typed lines.
public static class Player
{
    public static FurnitureList_Controls Build(out GameObject chair)
    {
        // The scene is a static list shared by every Build, so it is cleared first to restart the
        // indices.
        GameObject.scene.Clear();
        // This flag is static and may still be false from an earlier quit, and Main's loop stops
        // while it is false.
        Application.isPlaying = true;
        // Creation order fixes the scene indices: Canvas 0, Camera 1, the panels 2 to 5 and
        // SpawnPoint 6. The first spawned chair becomes 7.
        var controls = new GameObject("Canvas").AddComponent<FurnitureList_Controls>();
        controls.deCamera = new GameObject("Camera");
        controls.deCamera.AddComponent<Camera_Controls>();
        controls.furnitureList = Panel("FurnitureList");
        controls.moveFurnitureModeCanvas = Panel("MoveFurnitureModeCanvas");
        controls.blocker = Panel("Blocker");
        controls.pauseMenu = Panel("PauseMenu");
        controls.spawnPoint = new GameObject("SpawnPoint");
        controls.spawnPoint.transform.position = new Vector3(0, 0, 2);
        controls.gameObject.AddComponent<EnableEverythingNormal>().placeModeCanvas = controls.moveFurnitureModeCanvas;
        // The prefab lies outside the scene.
        chair = new GameObject("Chair");
        // The GameObject constructor adds every object to the scene, so the prefab is taken out.
        // Frames never update it and it takes no index.
        GameObject.scene.Remove(chair);
        // Instantiate clones components, so each spawned chair also starts with its collider off,
        // and Click ignores it until that changes.
        chair.AddComponent<BoxCollider>().enabled = false;
        chair.AddComponent<PlaceFurniture>();
        chair.AddComponent<RemoveFurniture>();
        return controls;
    }

    static GameObject Panel(string name)
    {
        var panel = new GameObject(name);
        panel.SetActive(false);
        return panel;
    }

    public static void Main()
    {
        var controls = Build(out var chair);
        string line;
        while (Application.isPlaying && (line = Console.ReadLine()) != null)
        {
            // A blank line gives an empty array, so FirstOrDefault yields null and the default
            // branch runs a frame with no keys held.
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            switch (words.FirstOrDefault())
            {
                case "OpenList": controls.OpenList(); break;
                case "SpawnProp": controls.SpawnProp(chair); break;
                case "PauseGame": controls.PauseGame(words[1]); break;
                case "QuitTheGame": controls.QuitTheGame(); break;
                // For example, "Click 7" clicks the first spawned chair.
                case "Click": Input.Click(GameObject.scene[int.Parse(words[1])]); break;
                // A line such as "UpArrow R" runs one frame with those keys held.
                default: Input.Frame(words.Select(Enum.Parse<KeyCode>).ToArray()); break;
            }
            // A line looks like "7 Chair(Clone) at (0.00, 0.00, 2.00) facing (0.00, 0.00, 1.00),
            // BoxCollider off".
            foreach (var obj in GameObject.scene.Where(g => g.activeSelf))
                Console.WriteLine($"{GameObject.scene.IndexOf(obj)} {obj.name} at {obj.transform.position} facing {obj.transform.forward}"
                    + string.Concat(obj.components.OfType<Behaviour>().Where(b => !b.enabled).Select(b => $", {b.GetType().Name} off")));
        }
    }
}
