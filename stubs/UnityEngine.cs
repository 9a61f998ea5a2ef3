// A plain stand-in for the Unity engine, which is not rebuilt: only the members src/ and example/ call,
// with no physics, renderer or sound card. Engine runs the frames; the start builds the scenes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public static class Engine
{
    public static List<GameObject> objects = new();
    static List<(MonoBehaviour owner, IEnumerator routine, int due)> coroutines = new();
    static int frame;

    public static void Frame()
    {
        Send("FixedUpdate");
        foreach (var body in objects.SelectMany(o => o.components.OfType<Rigidbody>()))
            body.transform.position += body.velocity * Time.deltaTime;
        Send("Update");
        frame++;
        foreach (var c in coroutines.ToArray())
            if (c.due <= frame && coroutines.Remove(c)) Step(c.owner, c.routine);
    }

    public static void Send(string method)
    {
        foreach (var o in objects.ToArray()) o.SendMessage(method);
    }

    // Runs a coroutine to its next yield, unless its object is gone.
    internal static void Step(MonoBehaviour owner, IEnumerator routine)
    {
        // Unlike Unity, where WaitForSeconds counts scaled time, here the wait is rounded to whole
        // 0.02-second frames and ignores timeScale.
        if (objects.Contains(owner.gameObject) && routine.MoveNext())
            coroutines.Add((owner, routine, frame + (routine.Current is WaitForSeconds w ? (int)Math.Round(w.seconds / Time.deltaTime) : 1)));
    }
}

public class GameObject
{
    public string name, tag;
    public Transform transform = new();
    public List<Component> components = new();

    public GameObject(string name, params Type[] components)
    {
        this.name = name;
        Engine.objects.Add(this);
        foreach (var type in components) AddComponent(type);
    }

    public static GameObject Find(string name) => Engine.objects.Find(o => o.name == name);
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public Component AddComponent(Type type)
    {
        foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
            if (!components.Any(required.type.IsInstanceOfType)) AddComponent(required.type);
        var component = (Component)Activator.CreateInstance(type);
        component.gameObject = this;
        components.Add(component);
        return component;
    }

    // Calls that method, private ones too, on each component that has it.
    public void SendMessage(string method, params object[] args)
    {
        foreach (var c in components.ToArray())
            c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, args);
    }
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
    public void StartCoroutine(IEnumerator routine) => Engine.Step(this, routine);
    /// <summary>
    /// Removes the object at once, while Unity destroys it at the end of the frame.
    /// </summary>
    public static void Destroy(GameObject obj) => Engine.objects.Remove(obj);
}

public class RequireComponent(Type type) : Attribute { public Type type = type; }

public class Transform
{
    public Vector3 position;
    public void Translate(Vector3 translation) => position += translation;
    /// <summary>
    /// Does nothing here, unlike Unity, which rotates the transform.
    /// </summary>
    public void Rotate(Vector3 eulers) { }
}

public class Rigidbody : Component { public Vector3 velocity; }
public class Collider : Component { }
public class Collision { public GameObject gameObject; }
public class AudioSource : Component { public void Play() => Console.WriteLine(gameObject.name + " plays its sound"); }

public class WaitForSeconds(float seconds) { public float seconds = seconds; }

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 operator *(Vector3 v, float f) => new(v.x * f, v.y * f, v.z * f);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public override string ToString() => $"({x:0.###}, {y:0.###}, {z:0.###})";
}

public static class Mathf { public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f); }

public static class Random
{
    static System.Random random = new();
    // The first bound can come, the second can't: (3, 7) gives 3 to 6, (-3, -7) -3 to -6.
    public static int Range(int min, int max) => min + (int)(random.NextDouble() * (max - min));
}

public static class Input
{
    public static Dictionary<string, float> axes = new();
    public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
}

/// <summary>
/// deltaTime is always 0.02 here and ignores timeScale, while Unity's varies with each frame and is
/// scaled by it.
/// </summary>
public static class Time { public static float deltaTime => 0.02f; public static float timeScale = 1f; }

public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

public static class Application { public static bool hasQuit; public static void Quit() => hasQuit = true; }
