// A plain stand-in for Unity, with only the members the project calls.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 zero;
    public static Vector3 right => new(1, 0, 0);
    public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
    /// <summary>
    /// A zero vector gives NaN parts here, while Unity returns zero for a very short vector.
    /// </summary>
    public Vector3 normalized => this * (1 / magnitude);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
    public static Vector3 operator *(float d, Vector3 a) => a * d;
}

public struct Quaternion { public static Quaternion identity; }
public struct Rect { public float xMin, yMin, xMax, yMax; }
public static class Time { public static float time; }

public class Object
{
    float? destroyAt;
    public bool destroyed => Time.time >= destroyAt;
    public static void Destroy(Object obj, float delay = 0) { obj.destroyAt = Time.time + delay; }
    /// <summary>
    /// This ignores original and rotation and gives an empty object at position, unlike Unity,
    /// which clones original.
    /// </summary>
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) => new() { transform = { position = position } };
}

public class GameObject : Object
{
    public Transform transform = new();
    List<Component> components = new();
    public T GetComponent<T>() where T : Component => components.Find(c => c is T) as T;

    public T AddComponent<T>() where T : Component, new()
    {
        T added = new() { gameObject = this };
        components.Add(added);
        return added;
    }

    // calls the method of that name on each component, private ones too
    public void SendMessage(string name, params object[] args)
    {
        BindingFlags any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        components.ForEach(c => c.GetType().GetMethod(name, any)?.Invoke(c, args));
    }
}

public class Transform { public Vector3 position; }

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component { }
public class Rigidbody : Component { public Vector3 linearVelocity; }
public class Collider : Component { }
public class Camera : Component { public static Camera main; public float orthographicSize, aspect; }
public class TooltipAttribute : Attribute { public TooltipAttribute(string text) { } }
public class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
public class HideInInspectorAttribute : Attribute { }
