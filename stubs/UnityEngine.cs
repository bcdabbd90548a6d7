// Stand-in of the Unity engine, not Unity itself: a plain scene host for the scripts in src/.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public static class Scene
{
    internal static List<GameObject> objects = new();
    static HashSet<MonoBehaviour> awoken = new(), started = new();
    internal static List<Routine> routines = new();
    internal static float time;
    internal static IEnumerable<GameObject> Active => objects.Where(g => g.activeSelf).ToArray();

    public static void Frame(float seconds)
    {
        var waiting = routines.ToArray();
        time += seconds;
        // Awake waits for the next Frame here, whereas Unity calls Awake inside AddComponent.
        foreach (var b in Scripts()) if (Live(b) && awoken.Add(b)) Call(b, "Awake");
        foreach (var b in Scripts()) if (Live(b) && awoken.Contains(b) && started.Add(b)) Call(b, "Start");
        foreach (var b in started.ToArray()) if (Live(b)) Call(b, "Update");
        foreach (var r in waiting) if (routines.Contains(r) && Live(r.owner) && r.due <= time) r.Step();
        Input.released = null;
    }

    public static void Clear()
    {
        objects.Clear(); awoken.Clear(); started.Clear(); routines.Clear();
        admob.Admob.instance = null;
        Advertisements.Advertisement.ready = Heyzap.HZInterstitialAd.loaded = StartApp.StartAppWrapper.loaded = false;
    }

    static MonoBehaviour[] Scripts() => Active.SelectMany(g => g.components).OfType<MonoBehaviour>().ToArray();
    static bool Live(MonoBehaviour b) => b.gameObject.activeSelf && objects.Contains(b.gameObject);

    internal static void Call(object target, string method, params object[] args)
    {
        try { target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(target, args); }
        catch (TargetInvocationException e) { Console.WriteLine(e.InnerException); }
    }
}

class Routine
{
    public MonoBehaviour owner;
    public IEnumerator body;
    public float due;

    public void Step()
    {
        try
        {
            if (body.MoveNext()) { due = Scene.time + ((body.Current as WaitForSeconds)?.seconds ?? 0); return; }
        }
        catch (Exception e) { Console.WriteLine(e); }
        Scene.routines.Remove(this);
    }
}

public class Object
{
    public string name;
    public static implicit operator bool(Object o) => o != null && Scene.objects.Contains((o as Component)?.gameObject ?? o as GameObject);

    /// <summary>
    /// This removes the object at once and accepts only a GameObject. Unity's Destroy also takes
    /// components and delays removal until the end of the frame.
    /// </summary>
    public static void Destroy(Object obj)
    {
        var g = (GameObject)obj;
        Scene.objects.Remove(g);
        Scene.routines.RemoveAll(r => r.owner.gameObject == g);
    }

    public static void DontDestroyOnLoad(Object target) { }

    public static Object[] FindObjectsOfType(Type type) =>
        Scene.Active.SelectMany(g => g.components).Where(type.IsInstanceOfType).ToArray();

    public static T FindObjectOfType<T>() where T : Object => FindObjectsOfType(typeof(T)).OfType<T>().FirstOrDefault();

    public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
    {
        var o = (GameObject)original;
        var g = new GameObject(o.name) { tag = o.tag, activeSelf = o.activeSelf };
        foreach (var c in o.components.Skip(1))
            g.Add((Component)c.MemberwiseClone());
        g.transform.position = position;
        g.transform.rotation = rotation;
        return g;
    }
}

public class GameObject : Object
{
    public string tag = "Untagged";
    public bool activeSelf = true;
    public readonly Transform transform = new();
    internal readonly List<Component> components = new();
    public GameObject gameObject => this;

    public GameObject(string name)
    {
        this.name = name;
        Add(transform);
        Scene.objects.Add(this);
    }

    internal Component Add(Component c)
    {
        c.gameObject = this;
        components.Add(c);
        return c;
    }

    public T AddComponent<T>() where T : Component, new() => (T)Add(new T());
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public void SetActive(bool value) => activeSelf = value;

    /// <summary>
    /// A component without the method is skipped silently, whereas Unity's SendMessage by default
    /// logs an error when nothing receives the message.
    /// </summary>
    public void SendMessage(string methodName, object value)
    {
        if (activeSelf) foreach (var c in components.ToArray()) Scene.Call(c, methodName, value);
    }

    public static GameObject Find(string name) => Scene.Active.FirstOrDefault(g => g.name == name);
    public static GameObject[] FindGameObjectsWithTag(string tag) => Scene.Active.Where(g => g.tag == tag).ToArray();
    public static GameObject FindGameObjectWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();
}

public class Component : Object
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Transform : Component
{
    public Vector3 position;
    public Quaternion rotation;
}

public class Collider : Component { }

public class MonoBehaviour : Component
{
    public static void print(object message) => Console.WriteLine(message);

    public void StartCoroutine(IEnumerator routine)
    {
        var r = new Routine { owner = this, body = routine };
        Scene.routines.Add(r);
        r.Step();
    }
}

public class AudioSource : Component
{
    public bool isPlaying;
    public void Play() => isPlaying = true;
}

public class Animation : Component
{
    public bool isPlaying;
    public void Play() => isPlaying = true;
}

public class WaitForSeconds
{
    internal readonly float seconds;
    public WaitForSeconds(float seconds) => this.seconds = seconds;
}

public class SerializeField : Attribute { }

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
}

public struct Quaternion
{
    // Kept as Euler angles in degrees: y turns +z about the up axis, x tilts it down.
    public Vector3 eulerAngles;

    /// <summary>
    /// Yaw comes out in the range -180 to 180 here (CP9 at (-1, 0, about 0) gives -90), while Unity
    /// reports Euler angles in 0 to 360.
    /// </summary>
    public static Quaternion LookRotation(Vector3 forward) => new Quaternion
    {
        eulerAngles = new Vector3(
            (float)(-Math.Atan2(forward.y, Math.Sqrt(forward.x * forward.x + forward.z * forward.z)) * 180 / Math.PI),
            (float)(Math.Atan2(forward.x, forward.z) * 180 / Math.PI), 0)
    };
}

public static class PlayerPrefs
{
    static readonly Dictionary<string, object> values = new();
    public static string GetString(string key) => values.TryGetValue(key, out var v) ? (string)v : "";
    public static int GetInt(string key) => values.TryGetValue(key, out var v) ? (int)v : 0;
    public static void SetString(string key, string value) => values[key] = value;
    public static void SetInt(string key, int value) => values[key] = value;
}

public enum KeyCode { Escape }

public static class Input
{
    internal static KeyCode? released;
    public static void Release(KeyCode key) => released = key;
    public static bool GetKeyUp(KeyCode key) => released == key;
}

public static class Application
{
    public static event Action quitting;
    /// <summary>
    /// This only raises quitting and keeps running, whereas Unity's Quit ends the player.
    /// </summary>
    public static void Quit() => quitting?.Invoke();
}
