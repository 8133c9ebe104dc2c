// Stand-in for the Unity engine: a scene, messages by name and a clock the host moves.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public record struct Vector2(float x, float y)
{
    public static Vector2 operator *(Vector2 v, float d) => new(v.x * d, v.y * d);
    public static implicit operator Vector3(Vector2 v) => new(v.x, v.y, 0);
}
public record struct Vector3(float x, float y, float z);
public record struct Bounds(Vector3 size);
public struct Quaternion { public static Quaternion identity; }
public enum FilterMode { Bilinear, Point }
public class Texture2D { public FilterMode filterMode; }
public class Sprite { public Texture2D texture = new(); public Bounds bounds; }
public record WaitForSeconds(float seconds);
public class SerializeField : Attribute { }
public static class Screen { public static int width = 1920, height = 1080; }
public static class Random { public static int Range(int min, int max) => System.Random.Shared.Next(min, max); }

public static class Time
{
    static float now;
    internal static readonly PriorityQueue<Action, float> due = new();

    internal static void After(float delay, Action action) => due.Enqueue(action, now + delay);

    public static void Advance(float seconds)
    {
        float end = now + seconds;
        while (due.TryPeek(out _, out now) && now <= end)
            due.Dequeue()();
        now = end;
    }
}

public static class SceneManager { public static void LoadScene() { GameObject.scene.Clear(); Time.due.Clear(); } }

public class GameObject
{
    internal static readonly List<GameObject> scene = new();
    readonly List<Component> components = new();
    public string name, tag;
    public bool activeSelf { get; private set; } = true;
    public readonly Transform transform;

    public GameObject(string name) { this.name = name; transform = AddComponent<Transform>(); scene.Add(this); }

    /// <summary>
    /// Unity calls Awake at once when a MonoBehaviour is added to an active object; this stub runs
    /// no callback.
    /// </summary>
    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public void SetActive(bool value) => activeSelf = value;
    /// <summary>
    /// Unity throws for a tag the project does not define; this stub just returns null when no
    /// active object carries it.
    /// </summary>
    public static GameObject FindGameObjectWithTag(string tag) => scene.Find(o => o.activeSelf && o.tag == tag);

    public void SendMessage(string methodName, params object[] args)
    {
        foreach (var component in components)
            component.GetType().GetMethod(methodName, MonoBehaviour.Flags)?.Invoke(component, args);
    }
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Transform : Component { public Vector3 position, localScale; }
public class SpriteRenderer : Component { public Sprite sprite; }
public class Collider2D : Component { public bool enabled = true; }
public class CircleCollider2D : Collider2D { }
public class Collision2D { public GameObject gameObject; }

public class Camera : Component
{
    public float orthographicSize;
    public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>();
}

public class Animator : Component
{
    public readonly List<string> triggers = new();
    public void SetTrigger(string name) => triggers.Add(name);
}

public class Rigidbody2D : Component
{
    public Vector2 velocity;
    /// <summary>
    /// Unity applies the force in the next physics step, divided by mass; this stub changes
    /// velocity at once, as for mass 1 and a 0.02 s step.
    /// </summary>
    public void AddForce(Vector2 force) => velocity = new(velocity.x + force.x * 0.02f, velocity.y + force.y * 0.02f);
}

public class MonoBehaviour : Component
{
    internal const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    object Call(string methodName) => GetType().GetMethod(methodName, Flags).Invoke(this, null);
    public void StartCoroutine(string methodName) => Step((IEnumerator)Call(methodName));
    public void Invoke(string methodName, float time) => Time.After(time, () => Call(methodName));

    static void Step(IEnumerator routine)
    {
        if (routine.MoveNext())
            Time.After(((WaitForSeconds)routine.Current).seconds, () => Step(routine));
    }
}
