// A plain stand-in for the Unity engine: what the scripts call, and what the host
// (example/Program.cs) needs to build scenes and run frames.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class SerializeField : System.Attribute { }

public class Object
{
    public string name;

    // An active clone with copies of the original's components
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        // The clone is always active, unlike Unity, which copies the original's active state.
        var clone = new GameObject(original.name + "(Clone)") { tag = original.tag };
        clone.components.AddRange(original.components.Skip(1).Select(c => (Component)c.MemberwiseClone()));
        clone.components.ForEach(c => c.gameObject = clone);
        clone.transform.position = position;
        clone.transform.rotation = rotation;
        return clone;
    }

    public static void Destroy(Object obj)
    {
        // Only a GameObject is destroyed here, and at once; Unity also destroys a component passed
        // in, and defers destruction until after the current Update loop.
        if (obj is GameObject g && GameObject.All.Remove(g))
        {
            g.SetActive(false);
        }
    }

    public static void DontDestroyOnLoad(GameObject target) => target.kept = true;
}

public class GameObject : Object
{
    // The loaded objects
    public static List<GameObject> All = new();
    public List<Component> components = new();
    public Transform transform;
    public string tag = "Untagged";
    public bool activeSelf = true;
    internal bool kept;

    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
        All.Add(this);
    }

    public T AddComponent<T>() where T : Component, new()
    {
        components.Add(new T { gameObject = this });
        return (T)components.Last();
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public void SetActive(bool value)
    {
        if (activeSelf && !value)
        {
            Application.Send(components, "OnDisable");
        }
        activeSelf = value;
    }

    public static GameObject Find(string name) => All.FirstOrDefault(g => g.activeSelf && g.name == name);
    /// <summary>
    /// A tag that is not defined gives null in this stub, unlike Unity, which throws.
    /// </summary>
    public static GameObject FindGameObjectWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();
    public static GameObject[] FindGameObjectsWithTag(string tag) => All.Where(g => g.activeSelf && g.tag == tag).ToArray();
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;
}

public class MonoBehaviour : Component { }

public class Transform : Component
{
    public Vector3 position;
    public Quaternion rotation;
}

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 up => new(0, 1, 0);
    public static Vector3 left => new(-1, 0, 0);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
}

// Holds the Euler angles themselves
public record struct Quaternion(float x, float y, float z)
{
    public static Quaternion Euler(float x, float y, float z) => new(x, y, z);
}

public class Rigidbody2D : Component
{
    public Vector3 velocity;
}

// A box, its centre offset from the transform's position
public class Collider2D : Component
{
    public Vector3 size, offset;
    public bool isTrigger;
}

public class Collision2D { }

public class AudioSource : Component
{
    public bool isPlaying;
    public void Play() => isPlaying = true;
    public void Pause() => isPlaying = false;
}

public enum KeyCode { W }

public static class Input
{
    // The key that went down this frame
    public static KeyCode? down;
    public static bool GetKeyDown(KeyCode key) => down == key;
}

public static class Debug
{
    public static void Log(object message) => System.Console.WriteLine(message);
}

public static class Time
{
    /// <summary>
    /// A fixed step, unlike Unity's, which is the measured time of the last frame.
    /// </summary>
    public static float deltaTime = 0.02f;
}

public static class Random
{
    static System.Random random = new();
    public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
}

public static class Application
{
    public static bool isPlaying = true;
    // Behaviours that had Awake or Start, and boxes that touch
    static HashSet<object> done = new();

    public static void Quit() => isPlaying = false;

    static List<T> Live<T>() => GameObject.All.Where(g => g.activeSelf).SelectMany(g => g.components.OfType<T>()).ToList();

    // Calls a message method by name, private or not, on each behaviour, as the engine does
    internal static void Send(IEnumerable<Component> to, string message, object arg = null)
    {
        foreach (var b in to.OfType<MonoBehaviour>().ToList())
        {
            var m = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            m?.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { arg });
        }
    }

    // One frame: Awake and Start once each, gravity and the boxes' contacts, then Update
    public static void Frame()
    {
        Send(Live<MonoBehaviour>().Where(b => done.Add((b, "Awake"))), "Awake");
        Send(Live<MonoBehaviour>().Where(b => done.Add((b, "Start"))), "Start");
        foreach (var r in Live<Rigidbody2D>())
        {
            r.velocity.y -= 9.81f * Time.deltaTime;
            r.transform.position += r.velocity * Time.deltaTime;
        }
        var boxes = Live<Collider2D>();
        foreach (var a in boxes)
        {
            foreach (var b in boxes.Where(b => b.gameObject != a.gameObject))
            {
                var d = a.transform.position + a.offset + (b.transform.position + b.offset) * -1;
                bool overlap = System.Math.Abs(d.x) * 2 < a.size.x + b.size.x && System.Math.Abs(d.y) * 2 < a.size.y + b.size.y;
                bool trigger = a.isTrigger || b.isTrigger;
                // Any two boxes can touch here, though Unity needs a Rigidbody2D on one, and a
                // solid contact sends only OnCollisionEnter2D, not Unity's Stay or Exit messages.
                if (overlap ? done.Add((a, b)) : done.Remove((a, b)) && trigger)
                {
                    Send(a.gameObject.components, trigger ? overlap ? "OnTriggerEnter2D" : "OnTriggerExit2D" : "OnCollisionEnter2D", trigger ? b : new Collision2D());
                }
            }
        }
        Send(Live<MonoBehaviour>().Where(b => done.Contains((b, "Start"))), "Update");
    }
}
