// Stand-in for Unity: what src/EventCollision.cs calls, and a scene and a clock.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public record struct Color(float r, float g, float b, float a);

public record Collision2D(GameObject gameObject);

public static class Time
{
    /// <summary>
    /// Fixed at 1/64 s here; in Unity deltaTime changes from frame to frame.
    /// </summary>
    public static float deltaTime = 1f / 64;
    public static float time;
    internal static List<(float due, Action run)> pending = new();

    // Moves the clock on, running each Invoke that comes due.
    internal static void Advance(float seconds)
    {
        float end = time + seconds;
        foreach (var next in pending.Where(p => p.due <= end).OrderBy(p => p.due).ToList())
        {
            pending.Remove(next);
            time = next.due;
            next.run();
        }
        time = end;
    }
}

public class GameObject
{
    internal static List<GameObject> scene = new();
    internal const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
    List<Component> components = new();
    public string tag;

    public GameObject() => scene.Add(this);

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public static GameObject FindGameObjectWithTag(string tag) => scene.Find(g => g.tag == tag);

    public static GameObject[] FindGameObjectsWithTag(string tag) => scene.FindAll(g => g.tag == tag).ToArray();

    public void SendMessage(string methodName, params object[] value)
    {
        foreach (Component component in components.ToArray())
        {
            component.GetType().GetMethod(methodName, All)?.Invoke(component, value);
        }
    }
}

public class Component
{
    public GameObject gameObject;

    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
    public void Invoke(string methodName, float time)
    {
        // Queued calls run only inside Time.Advance, at their exact due time; Unity runs them from
        // its own frame loop.
        Time.pending.Add((Time.time + time, () => GetType().GetMethod(methodName, GameObject.All).Invoke(this, null)));
    }
}

public class Collider2D : Component
{
    public bool enabled = true;
}
