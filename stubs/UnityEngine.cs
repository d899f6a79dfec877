// Stand-in for the Unity engine. A bundle lists asset paths, one a line, each asset named by its path.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.Video;

namespace UnityEngine;

public class Object { public string name; }

public class GameObject : Object
{
    internal readonly List<Component> components = [];
    public readonly Transform transform;

    public GameObject() => transform = new() { gameObject = this };

    /// <summary>
    /// This copies only the name, whereas Unity's Instantiate clones components and children and
    /// appends "(Clone)" to the name.
    /// </summary>
    public static GameObject Instantiate(GameObject original) => new() { name = original.name };

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        typeof(T).GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, null);
        return component;
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;

    public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();

    public T GetComponentInChildren<T>() => GetComponentsInChildren<T>().FirstOrDefault();

    public T[] GetComponentsInChildren<T>() =>
        [.. gameObject.components.OfType<T>(), .. transform.children.SelectMany(child => child.GetComponentsInChildren<T>())];
}

public class MonoBehaviour : Component { }

public class Transform : Component
{
    public readonly List<Transform> children = [];
    public Vector3 localPosition, localScale;
    public Quaternion localRotation;

    /// <summary>
    /// This matches only direct children by exact name, unlike Unity, which also accepts
    /// slash-separated paths.
    /// </summary>
    public Transform Find(string name) => children.FirstOrDefault(child => child.gameObject.name == name);

    /// <summary>
    /// The child is not removed from any earlier parent's list, unlike Unity, which moves it.
    /// </summary>
    public void SetParent(Transform parent) => parent.children.Add(this);
}

public class Renderer : Component { public bool enabled = true; }

public class SkinnedMeshRenderer : Renderer { }

public class AudioClip : Object { }

public class AudioSource : Component { public AudioClip clip; public float pitch; }

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 zero => new(0, 0, 0);
    public static Vector3 one => new(1, 1, 1);

    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
}

public record struct Quaternion(Vector3 eulerAngles)
{
    public static Quaternion Euler(float x, float y, float z) => new(new(x, y, z));
}

public static class Random
{
    public static float Range(float min, float max) => min + (float)System.Random.Shared.NextDouble() * (max - min);
}

public class AssetBundle : Object
{
    Object[] assets;

    public static AssetBundle LoadFromFile(string path) =>
        File.Exists(path) ? new() { assets = [.. File.ReadAllLines(path).Select(Load)] } : null;

    static Object Load(string path)
    {
        Object asset = Path.GetExtension(path) switch { ".prefab" => new GameObject(), ".mp4" => new VideoClip(), _ => new AudioClip() };
        asset.name = path;
        return asset;
    }

    public T[] LoadAllAssets<T>() => [.. assets.OfType<T>()];

    public T LoadAsset<T>(string name) where T : Object => assets.OfType<T>().FirstOrDefault(asset => asset.name == name);
}
