// A plain stand-in for the Unity engine, which isn't available here: the frame loop, scenes, input, time and the log.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

// runs the game one frame a call, as Unity's player loop does
public static class Engine
{
    public static List<GameObject> scene = new List<GameObject>();
    public static string sceneName;
    // the scene builders, by name, as in Unity's build settings
    public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
    public static bool quit;
    internal static string nextScene;
    internal static HashSet<GameObject> destroyed = new HashSet<GameObject>();
    private static HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();

    // every object goes and the named scene is built
    public static void Load(string name)
    {
        scene.Clear();
        contacts.Clear();
        sceneName = name;
        scenes[name]();
    }

    public static void Frame(params KeyCode[] keys)
    {
        Input.Hold(keys);
        foreach (var behaviour in Live<MonoBehaviour>().Where(b => !b.started))
        {
            behaviour.started = true;
            behaviour.Send("Start");
        }
        Triggers();
        foreach (var behaviour in Live<MonoBehaviour>())
        {
            if (Alive(behaviour.gameObject))
            {
                behaviour.Send("Update");
            }
        }
        scene.RemoveAll(destroyed.Contains);
        destroyed.Clear();
        Time.time += Time.deltaTime;
        if (nextScene != null)
        {
            Load(nextScene);
            nextScene = null;
        }
    }

    private static bool Alive(GameObject obj) => obj.activeSelf && !destroyed.Contains(obj);

    // the components of that kind on the live objects
    private static List<T> Live<T>() => scene.Where(Alive).SelectMany(o => o.components.OfType<T>()).ToList();

    // tells both objects of each pair that touches a trigger that they entered, stay or exited
    private static void Triggers()
    {
        var colliders = Live<Collider>();
        var touching = new HashSet<(Collider, Collider)>();
        for (int i = 0; i < colliders.Count; i++)
        {
            for (int j = i + 1; j < colliders.Count; j++)
            {
                var pair = (colliders[i], colliders[j]);
                if ((pair.Item1.isTrigger || pair.Item2.isTrigger) && pair.Item1.Overlaps(pair.Item2))
                {
                    touching.Add(pair);
                    Tell(pair, contacts.Contains(pair) ? "OnTriggerStay" : "OnTriggerEnter");
                }
            }
        }
        foreach (var pair in contacts.Except(touching))
        {
            Tell(pair, "OnTriggerExit");
        }
        contacts = touching;
    }

    // an object destroyed in this frame is told no more
    private static void Tell((Collider, Collider) pair, string message)
    {
        foreach (var (self, other) in new[] { pair, (pair.Item2, pair.Item1) })
        {
            if (Alive(self.gameObject) && Alive(other.gameObject))
            {
                self.gameObject.Send(message, other);
            }
        }
    }
}

public enum KeyCode
{
    A, D, E, S, W, Space, Escape, LeftArrow, DownArrow, UpArrow, RightArrow
}

// the keys held in this frame and in the one before
public static class Input
{
    private static HashSet<KeyCode> held = new HashSet<KeyCode>(), last = held;

    internal static void Hold(KeyCode[] keys)
    {
        last = held;
        held = new HashSet<KeyCode>(keys);
    }

    public static bool GetKeyDown(KeyCode key) => held.Contains(key) && !last.Contains(key);
    public static bool GetKeyUp(KeyCode key) => last.Contains(key) && !held.Contains(key);
    public static bool GetButtonDown(string buttonName) => buttonName == "Jump" && GetKeyDown(KeyCode.Space);

    // "Horizontal" or "Vertical"
    public static float GetAxis(string axisName) => axisName == "Horizontal"
        ? Axis(KeyCode.D, KeyCode.RightArrow) - Axis(KeyCode.A, KeyCode.LeftArrow)
        : Axis(KeyCode.W, KeyCode.UpArrow) - Axis(KeyCode.S, KeyCode.DownArrow);

    private static float Axis(KeyCode key, KeyCode arrow) => held.Contains(key) || held.Contains(arrow) ? 1 : 0;
}

public static class Time
{
    public static float deltaTime => 0.02f;
    public static float time { get; internal set; }
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public static class Application
{
    // ends the game: the start stops
    public static void Quit() => Engine.quit = true;
}
