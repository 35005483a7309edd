// A plain stand-in for the Unity engine, which isn't available here: the scene's objects and their components.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    public string name;

    // the object leaves the scene at the end of the frame
    public static void Destroy(GameObject obj)
    {
        Engine.destroyed.Add(obj);
    }

    // copies the object with each of its components into the scene
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
        copy.transform.position = position;
        copy.transform.rotation = rotation;
        copy.SetActive(original.activeSelf);
        foreach (var component in original.components)
        {
            copy.Attach((Component)component.MemberwiseClone());
        }
        return copy;
    }
}

public class GameObject : Object
{
    public string tag = "Untagged";
    public bool activeSelf { get; private set; } = true;
    public Transform transform = new Transform();
    public List<Component> components = new List<Component>();

    // a new object joins the scene
    public GameObject(string name)
    {
        this.name = name;
        Engine.scene.Add(this);
    }

    public void SetActive(bool value)
    {
        bool enabling = value && !activeSelf;
        activeSelf = value;
        if (enabling)
        {
            Send("OnEnable");
        }
    }

    public T AddComponent<T>() where T : Component, new()
    {
        return (T)Attach(new T());
    }

    internal Component Attach(Component component)
    {
        component.gameObject = this;
        components.Add(component);
        if (activeSelf)
        {
            component.Send("OnEnable");
        }
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    // calls each script's method of that name, as Unity's messages do
    internal void Send(string method, params object[] args)
    {
        foreach (var component in components.ToList())
        {
            component.Send(method, args);
        }
    }
}

public class Component : Object
{
    public GameObject gameObject;

    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
    public bool CompareTag(string tag) => gameObject.tag == tag;

    // the scripts' messages are private, so they are found by name
    internal void Send(string method, params object[] args)
    {
        GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
    }
}

public class MonoBehaviour : Component
{
    internal bool started;
}

// objects have no parents here, so the local rotation is the rotation
public class Transform
{
    public Vector3 position;
    public Quaternion rotation;

    public Quaternion localRotation
    {
        get => rotation;
        set => rotation = value;
    }

    // turns the object to face the direction
    public Vector3 forward
    {
        set => rotation = Quaternion.Euler(Degrees(Math.Atan2(0 - value.y, Math.Sqrt(value.x * value.x + value.z * value.z))), Degrees(Math.Atan2(value.x, value.z)), 0);
    }

    // moves along the object's own axes
    public void Translate(Vector3 translation)
    {
        position = position + rotation * translation;
    }

    private static float Degrees(double radians) => (float)(radians * 180 / Math.PI);
}
