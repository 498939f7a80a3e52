// Stand-in for the Unity engine, not the engine: the members the scripts call, and Engine, with which
// the example and the tests play the engine's part.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class SerializeField : Attribute
{
}

public struct Vector3
{
    public float y;

    public Vector3(float x, float y, float z) => this.y = y;
}

public struct Quaternion
{
    public static Quaternion identity;
}

public class Transform
{
    public Vector3 position;
}

// A panel that starts hidden
public class CanvasGroup
{
    public float alpha;
    public bool interactable, blocksRaycasts;
}

public static class Time
{
    public static float timeScale = 1;
}

public static class PlayerPrefs
{
    static readonly Dictionary<string, int> values = new();

    public static bool HasKey(string key) => values.ContainsKey(key);
    public static int GetInt(string key) => values.GetValueOrDefault(key);
    public static void SetInt(string key, int value) => values[key] = value;
    public static void DeleteAll() => values.Clear();
}

public class Object
{
    internal bool destroyed;

    // A destroyed object equals null
    static bool Dead(Object o) => o is null || o.destroyed;
    public static bool operator ==(Object a, Object b) => Dead(a) ? Dead(b) : ReferenceEquals(a, b);
    public static bool operator !=(Object a, Object b) => !(a == b);

    // Copies the original's tag and components into the scene, and wakes them
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var copy = new GameObject(original.tag);
        copy.transform.position = position;
        foreach (var c in original.components)
        {
            var m = (MonoBehaviour)c.MemberwiseClone();
            m.gameObject = copy;
            copy.components.Add(m);
            Engine.Call(m, "Awake");
        }
        return copy;
    }

    public static void Destroy(Object obj)
    {
        obj.destroyed = true;
        Engine.Scene.Remove(obj as GameObject);
    }

    public static void DontDestroyOnLoad(Object target) => ((GameObject)target).kept = true;
}

public class GameObject : Object
{
    public string tag;
    public Transform transform = new();
    internal List<MonoBehaviour> components = new();
    internal bool kept;

    // A prefab stays outside the scene
    public GameObject(string tag = null, bool prefab = false)
    {
        this.tag = tag;
        if (!prefab)
        {
            Engine.Scene.Add(this);
        }
    }

    public T AddComponent<T>() where T : MonoBehaviour, new()
    {
        var c = new T { gameObject = this };
        components.Add(c);
        return c;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public static GameObject FindGameObjectWithTag(string tag) => Engine.Scene.Find(o => o.tag == tag);
}

public class MonoBehaviour : Object
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public static class Engine
{
    public static readonly List<GameObject> Scene = new();
    const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    // Drops all that DontDestroyOnLoad did not keep, builds the scene, then wakes and starts what is new
    public static void Load(Action build)
    {
        Scene.Where(o => !o.kept).ToList().ForEach(Object.Destroy);
        int kept = Scene.Count;
        build();
        Components(kept).ForEach(c => Call(c, "Awake"));
        Components(kept).ForEach(c => Call(c, "Start"));
    }

    public static void Frame() => Components(0).ForEach(c => Call(c, "Update"));

    // Sets a serialized private field, as the editor does before Awake
    public static void Set(object target, string field, object value) => target.GetType().GetField(field, Members).SetValue(target, value);

    static List<MonoBehaviour> Components(int skip) => Scene.Skip(skip).SelectMany(o => o.components).ToList();
    internal static void Call(object target, string method) => target.GetType().GetMethod(method, Members)?.Invoke(target, null);
}
