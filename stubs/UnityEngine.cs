// A plain stand-in for the part of Unity's API that src/ and example/Host.cs use; not Unity.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator *(Vector3 a, float f) => new(a.x * f, a.y * f, a.z * f);
    public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
}

/// <summary>
/// eulerAngles come back exactly as given here, whereas Unity wraps them into the range 0 to 360.
/// </summary>
public struct Quaternion { public Vector3 eulerAngles; public static Quaternion Euler(Vector3 euler) => new() { eulerAngles = euler }; }

public class GameObject
{
    public string tag;
    public bool activeSelf { get; private set; } = true;
    public readonly Transform transform;
    internal readonly List<Component> components = new();
    public GameObject() => transform = AddComponent<Transform>();
    public void SetActive(bool value) => activeSelf = value;
    public T AddComponent<T>() where T : Component, new()
    {
        components.Add(new T { gameObject = this });
        return (T)components.Last();
    }
    public void SendMessage(string methodName, object value = null)
    {
        foreach (var component in components)
            component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(component, value == null ? null : new[] { value });
    }
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
}

public class Transform : Component { public Vector3 position; public Quaternion rotation, localRotation; }

public class MonoBehaviour : Component { }

public class Animator : Component
{
    readonly Dictionary<string, bool> flags = new();
    public void SetBool(string name, bool value) => flags[name] = value;
    public bool GetBool(string name) => flags.GetValueOrDefault(name);
}

// Its ground: a floor at y = 0 from x = -10 on, the controller's centre 1 above it.
public class CharacterController : Component
{
    public bool isGrounded { get; private set; }
    public void Move(Vector3 motion)
    {
        var position = transform.position + motion;
        isGrounded = position.x >= -10 && position.y <= 1;
        if (isGrounded) position.y = 1;
        transform.position = position;
    }
}

public class Collision { public GameObject gameObject; }

/// <summary>
/// This is fixed at 0.02 s here, whereas Unity's deltaTime follows the real frame time.
/// </summary>
public static class Time { public static float deltaTime => 0.02f; }

public static class Physics { public static Vector3 gravity => new(0, -9.81f, 0); public static void SyncTransforms() { } }

public static class Input
{
    static HashSet<string> held = new(), heldBefore = new();
    public static void SetKeys(string[] keys) { heldBefore = held; held = new(keys); }
    public static bool GetKey(string name) => held.Contains(name);
    public static bool GetButtonDown(string buttonName)
    {
        var key = buttonName == "Jump" ? "space" : "left ctrl";
        return held.Contains(key) && !heldBefore.Contains(key);
    }
    /// <summary>
    /// The axis name is ignored, so every axis reads the left and right keys, unlike Unity, where
    /// each named axis has its own inputs.
    /// </summary>
    public static float GetAxis(string axisName) => (GetKey("right") || GetKey("d") ? 1 : 0) - (GetKey("left") || GetKey("q") ? 1 : 0);
}
