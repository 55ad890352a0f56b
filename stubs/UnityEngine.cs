// Stand-in for the Unity engine: the members the scripts call, and a frame loop.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Reflection;

namespace UnityEngine;

/// <summary>
/// Imitates the engine with an object list and a frame loop. Each frame advances a clock and calls
/// Start, Update, due coroutines and LateUpdate on active, enabled scripts by reflection.
/// </summary>
public class GameObject
{
    public string name, tag;
    public bool activeSelf = true;
    public Transform transform;
    internal List<Component> components = new();
    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
        Engine.objects.Add(this);
    }
    public void SetActive(bool value) => activeSelf = value;
    public T AddComponent<T>() where T : Component, new()
    {
        components.Add(new T { gameObject = this });
        return (T)components.Last();
    }
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public static GameObject Find(string name) => Engine.objects.Find(found => found.activeSelf && found.name == name);
}
public class Component
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;
}
public class Transform : Component
{
    public Vector3 position, forward = Vector3.UnitZ;
    public void LookAt(Transform target) => forward = Vector3.Normalize(target.position - position);
}
public class Behaviour : Component { public bool enabled { get; set; } = true; }
public class Camera : Behaviour { }
public class Collider : Behaviour { }
public class Collision { public Collider collider; }
public class WaitForSeconds(float seconds) { public float seconds = seconds; }
public class MonoBehaviour : Behaviour
{
    public static void print(object message) => System.Console.WriteLine(message);
    public static void Destroy(GameObject gameObject) { gameObject.SetActive(false); Engine.objects.Remove(gameObject); }
    public void StartCoroutine(IEnumerator routine) => Engine.Resume(routine);
}
public static class Engine
{
    internal static List<GameObject> objects = new();
    static List<(float due, IEnumerator routine)> coroutines = new();
    static HashSet<MonoBehaviour> started = new();
    static float time;
    public static void Load() { objects.Clear(); coroutines.Clear(); }
    public static void Frame(float deltaTime)
    {
        time += deltaTime;
        var scripts = objects.Where(found => found.activeSelf).SelectMany(found => found.components).OfType<MonoBehaviour>().Where(script => script.enabled).ToList();
        foreach (var script in scripts.Where(started.Add)) Call(script, "Start");
        scripts.ForEach(script => Call(script, "Update"));
        var due = coroutines.FindAll(coroutine => coroutine.due <= time);
        coroutines.RemoveAll(due.Contains);
        due.ForEach(coroutine => Resume(coroutine.routine));
        scripts.ForEach(script => Call(script, "LateUpdate"));
    }
    /// <summary>
    /// A yield value other than WaitForSeconds fails this cast, while Unity also accepts null.
    /// </summary>
    internal static void Resume(IEnumerator routine) { if (routine.MoveNext()) coroutines.Add((time + ((WaitForSeconds)routine.Current).seconds, routine)); }
    static void Call(MonoBehaviour script, string method) => script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)?.Invoke(script, null);
}
