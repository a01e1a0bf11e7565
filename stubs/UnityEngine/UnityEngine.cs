// A plain stand-in for the Unity engine: no drawing, no physics.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine;

public class Object
{
    /// <summary>
    /// Removes at once, children included; Unity destroys at the end of the frame.
    /// </summary>
    public static void Destroy(Object obj)
    {
        SceneManager.scene.Remove((GameObject)obj);
        ((GameObject)obj).transform.children.ForEach(Destroy);
    }

    // Fields that pointed into the original point into the copy.
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var copies = new Dictionary<object, object>();
        GameObject Copy(GameObject from)
        {
            var to = (GameObject)(copies[from] = from.MemberwiseClone());
            SceneManager.scene.Add(to);
            to.components = from.components.Select(c => (Component)(copies[c] = c.MemberwiseClone())).ToList();
            to.transform.children = from.transform.children.Select(Copy).ToList();
            return to;
        }
        var copy = Copy(original);
        foreach (var component in copies.Values.OfType<Component>())
        {
            foreach (var field in component.GetType().GetFields())
            {
                if (field.GetValue(component) is { } value && copies.TryGetValue(value, out var copied))
                {
                    field.SetValue(component, copied);
                }
            }
        }
        copy.transform.position = position;
        copies.Values.OfType<GameObject>().ToList().ForEach(g => g.SendMessage("Start"));
        return copy;
    }
}

public class GameObject : Object
{
    public string tag;
    public bool activeSelf = true;
    public List<Component> components = new();

    public GameObject(string tag)
    {
        this.tag = tag;
        AddComponent<Transform>();
    }

    public Transform transform => GetComponent<Transform>();
    /// <summary>
    /// Only a flag here: inactive objects still get Start and Update, which Unity skips for
    /// inactive objects.
    /// </summary>
    public void SetActive(bool value) => activeSelf = value;
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    /// <summary>
    /// Unmatched tags give null here, and inactive objects match; Unity throws for undefined tags
    /// and finds only active objects.
    /// </summary>
    public static GameObject FindGameObjectWithTag(string tag) => SceneManager.scene.Find(g => g.tag == tag);

    public T AddComponent<T>() where T : Component, new()
    {
        components.Add(new T { gameObject = this });
        return (T)components[^1];
    }

    public void SendMessage(string methodName, object value = null)
    {
        foreach (var behaviour in components.OfType<MonoBehaviour>())
        {
            behaviour.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(behaviour, value == null ? null : new[] { value });
        }
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Transform : Component
{
    public Vector3 position;
    public Quaternion rotation;
    public List<GameObject> children = new();
}

public class MonoBehaviour : Component { }
public class Collider2D : Component { }
public class Rigidbody2D : Component { public Vector2 velocity; }
public class Collision2D { public Collider2D collider; }
public struct Quaternion { }

public record struct Vector2(float x, float y)
{
    public static readonly Vector2 up = new(0, 1);
    public static Vector2 operator *(Vector2 a, float d) => new(a.x * d, a.y * d);
}

public record struct Vector3(float x, float y, float z)
{
    public static readonly Vector3 right = new(1, 0, 0), left = new(-1, 0, 0), up = new(0, 1, 0), down = new(0, -1, 0);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
}

public enum KeyCode { W, A, D, Space }

public static class Input
{
    public static HashSet<KeyCode> keys = new();
    public static bool GetKeyDown(KeyCode key) => keys.Contains(key);
    /// <summary>
    /// The axis name is ignored: D gives 1, A -1, both 0.
    /// </summary>
    public static float GetAxisRaw(string axisName) => (keys.Contains(KeyCode.D) ? 1 : 0) - (keys.Contains(KeyCode.A) ? 1 : 0);
}

public static class Time { public static float deltaTime; }
public static class Debug { public static void Log(object message) => System.Console.WriteLine(message); }

/// <summary>
/// Max is excluded here; Unity's float Range includes it.
/// </summary>
public static class Random { public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min); }

public static class Application { public static bool quit; public static void Quit() => quit = true; }
