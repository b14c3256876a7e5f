// Stand-in for the Unity engine: runs the scripts on a clock; draws nothing.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class GameObject
{
    public static List<GameObject> scene = new();
    public string name, tag;
    public bool activeSelf = true;
    public GameObject parent;
    public Vector3 position;
    public Quaternion rotation;
    public List<Component> components = new();

    public GameObject(string name)
    {
        this.name = name;
        scene.Add(this);
    }

    public GameObject gameObject => this;
    public bool activeInHierarchy => activeSelf && parent?.activeInHierarchy != false;
    public static GameObject Find(string name) => scene.FirstOrDefault(o => o.activeInHierarchy && o.name == name);
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public void SetActive(bool value) => activeSelf = value;
    public bool CompareTag(string tag) => this.tag == tag;

    public T AddComponent<T>(T component = null) where T : Component, new()
    {
        component ??= new T();
        component.gameObject = this;
        components.Add(component);
        if (activeSelf)
        {
            Time.Later(0, () => component.SendMessage("Start"));
        }
        return component;
    }
}

public class Component
{
    public GameObject gameObject;

    public GameObject transform => gameObject;
    public T GetComponent<T>() => gameObject.GetComponent<T>();

    public void SendMessage(string method, params object[] args) =>
        GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, args);

    public static void Destroy(GameObject target, float t = 0) => Time.Later(t, () => GameObject.scene.Remove(target));

    public static T Instantiate<T>(T original, Vector3 position = default, Quaternion rotation = default) where T : class
    {
        var from = original as GameObject ?? (original as Component).gameObject;
        var copy = new GameObject(from.name) { tag = from.tag, position = position };
        from.components.ForEach(c => copy.AddComponent((Component)c.MemberwiseClone()));
        return copy as T ?? copy.GetComponent<T>();
    }
}

public class MonoBehaviour : Component
{
    public void StartCoroutine(System.Collections.IEnumerator routine)
    {
        if (GameObject.scene.Contains(gameObject) && routine.MoveNext())
        {
            Time.Later((routine.Current as WaitForSeconds)?.seconds ?? 0, () => StartCoroutine(routine));
        }
    }
}

public struct Quaternion { }

/// <summary>
/// Only two components here, unlike Unity's three-component Vector3.
/// </summary>
public record struct Vector3(float x, float y)
{
    public static Vector3 up => new(0, 1);

    public static Vector3 operator *(Vector3 v, float f) => new(v.x * f, v.y * f);
}

public static class Random
{
    /// <summary>
    /// The maximum is never returned here, while Unity's float Range includes it.
    /// </summary>
    public static float Range(float min, float max) => min + (max - min) * System.Random.Shared.NextSingle();

    public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
}

public enum ForceMode { Impulse }

public record WaitForSeconds(float seconds);

public class Rigidbody : Component
{
    public void AddForce(Vector3 force, ForceMode mode) =>
        Time.Later(2 * force.y / 9.81f, () => gameObject.components.ForEach(c => c.SendMessage("OnTriggerEnter", new Collider())));

    public void AddTorque(float x, float y, float z, ForceMode mode) { }
}

public class Collider : Component { }

public class ParticleSystem : Component { }

public class AudioSource : Component
{
    public void Play() { }

    public void Stop() { }
}

public static class Time
{
    public static float time;
    static PriorityQueue<Action, float> queue = new();

    public static void Later(float t, Action act) => queue.Enqueue(act, time + t);

    public static void Tick(float seconds)
    {
        var end = time + seconds;
        while (queue.TryPeek(out var act, out var at) && at <= end)
        {
            queue.Dequeue();
            time = at;
            act();
        }
        time = end;
    }
}
