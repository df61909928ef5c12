// A plain stand-in for the Unity engine, which can't run here: only what src/ and example/ call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public struct Vector3 { public float x, y, z; }

public struct Quaternion { }

public struct Ray { public Vector3 origin; }

public struct RaycastHit { public Collider collider; }

public struct Touch {
    public TouchPhase phase;
    public Vector3 position;
}

public enum TouchPhase { Began, Stationary }

public enum KeyCode { Escape }

public enum RuntimePlatform { Android, WindowsPlayer }

public class Object {
    public string name;

    /// <summary>
    /// Unlike Unity, which returns a clone of the same type as original, this returns the new
    /// GameObject, and its transform gets no children.
    /// </summary>
    public static Object Instantiate(Component original, Vector3 position, Quaternion rotation) {
        var clone = new GameObject(original.gameObject.name + "(Clone)");
        clone.transform.position = position;
        clone.transform.rotation = rotation;
        foreach (var c in original.gameObject.components.Skip(1)) {
            clone.Add((Component)c.MemberwiseClone());
        }
        return clone;
    }

    /// <summary>
    /// Unlike Unity, which waits until the end of the frame, this removes the object from the scene
    /// at once.
    /// </summary>
    public static void DestroyObject(Object obj) {
        var g = (GameObject)obj;
        Application.scene.Remove(g);
        g.transform.children.ForEach(c => DestroyObject(c.gameObject));
    }
}

public class GameObject : Object {
    public List<Component> components = new();
    public Transform transform;

    public GameObject(string name) {
        this.name = name;
        transform = Add(new Transform());
        Application.scene.Add(this);
    }

    public T Add<T>(T component) where T : Component {
        component.gameObject = this;
        components.Add(component);
        return component;
    }
}

public class Component : Object {
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public AudioSource audio => (AudioSource)gameObject.components.Find(c => c is AudioSource);
}

public class Transform : Component {
    public Vector3 position;
    public Quaternion rotation;
    public List<Transform> children = new();

    public void DetachChildren() => children.Clear();
}

public class MonoBehaviour : Component {
    internal bool awake;
    internal string invoke;
    internal float due;

    public void Invoke(string methodName, float time) {
        invoke = methodName;
        due = Application.time + time;
    }

    internal void Call(string method) => GetType().GetMethod(method)?.Invoke(this, null);
}

public class AudioClip : Object { }

// There is no sound device here.
public class AudioSource : Component {
    public AudioClip clip;
    public float pitch = 1;

    public void Play() => Console.WriteLine($"{gameObject.name} plays {clip.name} at pitch {pitch}");
}

// A box of one unit around its object.
public class Collider : Component { }

public class Camera {
    public static Camera main = new();

    public Ray ScreenPointToRay(Vector3 position) => new Ray { origin = position };
}

public static class Physics {
    /// <summary>
    /// Unlike Unity, which casts along the ray, this ignores maxDistance and direction, checking
    /// only for a collider within half a unit of the origin in x and y.
    /// </summary>
    public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance) {
        hit.collider = Application.scene.SelectMany(g => g.components).OfType<Collider>().FirstOrDefault(c =>
            Math.Abs(c.transform.position.x - ray.origin.x) <= .5f && Math.Abs(c.transform.position.y - ray.origin.y) <= .5f);
        return hit.collider != null;
    }
}

public static class Mathf {
    public static float Pow(float f, float p) => (float)Math.Pow(f, p);
}

public static class Input {
    public static Touch[] touches = { };
    public static KeyCode? keyUp;

    public static Touch GetTouch(int index) => touches[index];

    public static bool GetKeyUp(KeyCode key) => keyUp == key;
}

public static class Application {
    public static RuntimePlatform platform;
    public static List<GameObject> scene = new();
    public static Action[] levels;
    internal static float time;

    public static void Quit() {
        Console.WriteLine("quit");
        Environment.Exit(0);
    }

    public static void LoadLevel(int index) {
        scene.Clear();
        levels[index]();
    }

    public static void Frame(float seconds) {
        time += seconds;
        foreach (var b in scene.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList()) {
            if (!b.awake) {
                b.awake = true;
                b.Call("Awake");
                b.Call("Start");
            }
            b.Call("Update");
            if (b.invoke != null && time >= b.due) {
                var method = b.invoke;
                b.invoke = null;
                b.Call(method);
            }
        }
    }
}
