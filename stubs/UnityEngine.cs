// Stand-in for the Unity engine: only the members that the scripts and the start use.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine;

public struct Quaternion { }

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
    public static Vector3 operator *(Vector3 a, float f) => new(a.x * f, a.y * f, a.z * f);
}

public class Transform
{
    public Vector3 position;
    public Quaternion rotation;
}

public enum KeyCode { Escape }

public static class Time
{
    public static float timeScale = 1, deltaTime, time;
}

public static class Input
{
    public static float horizontal;
    public static KeyCode? held;
    /// <summary>
    /// The axis name is ignored; Unity throws for an axis not set up in its Input Manager.
    /// </summary>
    public static float GetAxis(string axis) => horizontal;
    public static bool GetKey(KeyCode key) => held == key;
}

public static class Random
{
    public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
}

public class GameObject
{
    public string name;
    public bool activeSelf = true;
    public Transform transform = new();
    public List<Component> components = new();
    public void SetActive(bool value) => activeSelf = value;
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public T AddComponent<T>() where T : Component, new()
    {
        components.Add(new T { gameObject = this });
        return (T)components.Last();
    }
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
    internal Component Copy() => (Component)MemberwiseClone();
}

public class SpriteRenderer : Component
{
    public bool flipX;
}

public class Collider2D : Component { }

public class MonoBehaviour : Component
{
    internal bool started;
    public void Invoke(string method, float time) => InvokeRepeating(method, time, 0);
    public void InvokeRepeating(string method, float time, float repeat) => SceneManager.timers.Add((gameObject, () => Call(method), Time.time + time, repeat));
    public static void Destroy(GameObject obj, float time = 0) => SceneManager.timers.Add((obj, () => SceneManager.objects.Remove(obj), Time.time + time, 0));

    /// <summary>
    /// Unlike Unity, the rotation is ignored, components are shallow member-wise copies, and no
    /// Awake or OnEnable runs.
    /// </summary>
    public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : GameObject
    {
        GameObject copy = new() { name = original.name };
        copy.transform.position = position;
        copy.components = original.components.Select(c => c.Copy()).ToList();
        copy.components.ForEach(c => c.gameObject = copy);
        SceneManager.objects.Add(copy);
        return (T)copy;
    }

    /// <summary>
    /// Only non-public instance methods are found, so a public Start or Update is never called;
    /// Unity calls either.
    /// </summary>
    internal void Call(string method, params object[] args) => GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, args);
}
