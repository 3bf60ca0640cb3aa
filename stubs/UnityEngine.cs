// Stand-in for the Unity engine: only the members that src/ and the example call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    public static T FindObjectOfType<T>() where T : class =>
        GameObject.All.Select(g => g.GetComponent<T>()).FirstOrDefault(c => c != null);
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;
    public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();

    public T GetComponentInParent<T>() where T : class
    {
        for (var t = transform; t != null; t = t.parent)
            if (t.GetComponent<T>() is T found) return found;
        return null;
    }

    public T GetComponentInChildren<T>() where T : class =>
        GetComponent<T>() ?? GameObject.All.Where(g => g.transform.parent == transform)
            .Select(g => g.transform.GetComponentInChildren<T>()).FirstOrDefault(c => c != null);
}

public class MonoBehaviour : Component { }

public class GameObject : Object
{
    public static readonly List<GameObject> All = new();
    public string name, tag = "Untagged";
    public readonly Transform transform;
    readonly List<Component> components = new();

    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
        All.Add(this);
    }

    public static GameObject Find(string name) => All.Find(g => g.name == name);
    public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    // Calls the named method on each component, as the engine does.
    public void SendMessage(string methodName, object value = null)
    {
        foreach (var c in components.ToArray())
            c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(c, value == null ? null : new[] { value });
    }
}

public class Transform : Component
{
    public Vector3 position;
    public Quaternion rotation = Quaternion.identity;
    public Vector3 localScale = new(1, 1, 1);
    public Transform parent;
}

public class Renderer : Component { public bool isVisible; }
public class Collider : Component { public bool enabled = true; }
public class Sprite : Object { }

public class Camera : Component
{
    public static Camera main => GameObject.All.Find(g => g.tag == "MainCamera")?.GetComponent<Camera>();
}

public class Animator : Component
{
    readonly Dictionary<string, float> floats = new();
    public void SetFloat(string name, float value) => floats[name] = value;
    /// <summary>
    /// A name never set throws KeyNotFoundException in this stub, unlike Unity, which returns 0.
    /// </summary>
    public float GetFloat(string name) => floats[name];
}

public class CharacterController : Component
{
    /// <summary>
    /// Grounded here just means y at or below 0; in Unity it comes from the last Move's collisions.
    /// </summary>
    public bool isGrounded => transform.position.y <= 0;
    /// <summary>
    /// Move here only stops at y 0 and collides with nothing else, unlike Unity's Move.
    /// </summary>
    public void Move(Vector3 motion) => transform.position += motion with { y = Math.Max(motion.y, -transform.position.y) };
}

public record struct Vector2(float x, float y)
{
    public float sqrMagnitude => x * x + y * y;
    public static Vector2 operator *(Vector2 a, float d) => new(a.x * d, a.y * d);
}

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 zero => default;
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator /(Vector3 a, float d) => new(a.x / d, a.y / d, a.z / d);
}

public record struct Quaternion(float x, float y, float z, float w)
{
    public static Quaternion identity => new(0, 0, 0, 1);

    // Turns about the vertical axis to face the direction.
    public static Quaternion LookRotation(Vector3 forward)
    {
        var half = Math.Atan2(forward.x, forward.z) / 2;
        return new(0, (float)Math.Sin(half), 0, (float)Math.Cos(half));
    }
}

/// <summary>
/// Fixed at 0.02 seconds in this stub; in Unity it changes each frame.
/// </summary>
public static class Time { public static float deltaTime = 0.02f; }

public static class Random
{
    static readonly System.Random random = new();
    public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
}

public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
