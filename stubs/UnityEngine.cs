// Stand-in for the Unity engine, which is not to be had here: only the members the scripts call,
// and the engine's frame loop (Input.Frame). It draws nothing.
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine;

public enum KeyCode { W, A, S, D, Space, LeftShift, UpArrow, DownArrow, LeftArrow, RightArrow, Return, R }

public enum Space { World }

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    public static Vector3 forward => new Vector3(0, 0, 1);
    public static Vector3 right => new Vector3(1, 0, 0);
    public static Vector3 up => new Vector3(0, 1, 0);
    public static Vector3 operator *(Vector3 v, float f) => new Vector3(v.x * f, v.y * f, v.z * f);
    public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";

    // Turned, then moved by the offset.
    internal Vector3 By(Quaternion rotation, Vector3 offset = default)
    {
        var v = N.Vector3.Transform(new N.Vector3(x, y, z), rotation.q);
        return new Vector3(v.X + offset.x, v.Y + offset.y, v.Z + offset.z);
    }
}

public struct Quaternion
{
    internal N.Quaternion q;
    public static Quaternion identity => Euler(0, 0, 0);

    const float Degree = MathF.PI / 180;

    // About z, then x, then y.
    public static Quaternion Euler(float x, float y, float z) =>
        new Quaternion { q = N.Quaternion.CreateFromYawPitchRoll(y * Degree, x * Degree, z * Degree) };
}

public static class Time
{
    /// <summary>
    /// Fixed at one sixtieth in this stub, unlike Unity, which measures each frame's real time.
    /// </summary>
    public static float deltaTime = 1f / 60;
}

public static class Application
{
    public static bool isPlaying;
    public static void Quit() => isPlaying = false;
}

public static class Input
{
    static HashSet<KeyCode> held = new(), last = new();

    public static bool GetKey(KeyCode key) => held.Contains(key);
    public static bool GetKeyUp(KeyCode key) => last.Contains(key) && !held.Contains(key);

    // One frame: Update on each enabled script of each active object.
    public static void Frame(params KeyCode[] keys)
    {
        last = held;
        held = new(keys);
        foreach (var script in GameObject.scene.Where(g => g.activeSelf).SelectMany(g => g.components.OfType<MonoBehaviour>()))
            if (script.enabled) Send(script, "Update");
    }

    // A mouse click reaches only an object whose collider is on.
    public static void Click(GameObject target)
    {
        if (target.GetComponent<BoxCollider>()?.enabled == true)
            foreach (var script in target.components.OfType<MonoBehaviour>()) Send(script, "OnMouseDown");
    }

    static void Send(MonoBehaviour script, string message) =>
        script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(script, null);
}

public class Object
{
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var copy = new GameObject(original.name + "(Clone)");
        copy.components.AddRange(original.components.Select(c => (Component)c.MemberwiseClone()));
        copy.components.ForEach(c => c.gameObject = copy);
        copy.transform.position = position;
        copy.transform.rotation = rotation;
        return copy;
    }

    /// <summary>
    /// Removes the object at once in this stub, unlike Unity, which destroys it only after the
    /// current frame's updates.
    /// </summary>
    public static void Destroy(GameObject obj) => GameObject.scene.Remove(obj);
}

public class GameObject : Object
{
    public static List<GameObject> scene = new();
    public string name;
    public List<Component> components = new();
    public Transform transform;
    public bool activeSelf = true;

    public GameObject(string name)
    {
        this.name = name;
        transform = new Transform { gameObject = this };
        scene.Add(this);
    }

    public void SetActive(bool value) => activeSelf = value;
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public T AddComponent<T>() where T : Component, new()
    {
        components.Add(new T { gameObject = this });
        return (T)components[^1];
    }
}

public class Component : Object
{
    public GameObject gameObject;

    public Transform transform => gameObject.transform;
}

public class Transform : Component
{
    public Vector3 position;
    public Quaternion rotation = Quaternion.identity;
    public Vector3 forward => Vector3.forward.By(rotation);

    // Along the object's own axes.
    public void Translate(Vector3 translation) => position = translation.By(rotation, position);

    // About the world's axes.
    public void Rotate(float x, float y, float z, Space relativeTo) =>
        rotation.q = N.Quaternion.Concatenate(rotation.q, Quaternion.Euler(x, y, z).q);
}

public class Behaviour : Component
{
    public bool enabled = true;
}

public class MonoBehaviour : Behaviour { }

public class BoxCollider : Behaviour { }
