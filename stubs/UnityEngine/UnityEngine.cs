// Stand-in for Unity, which can't be had here: the members that the scripts call, doing their real work.
// Scene plays the host's part, sending the objects Unity's messages; there is no physics and no rendering.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class SerializeField : Attribute
{
}

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 zero => new();
    public static Vector3 up => new(0, 1, 0);
    public Vector3 normalized => this * (1 / (float)Math.Sqrt(Dot(this, this)));
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);
    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
    public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
    public static Vector3 Cross(Vector3 a, Vector3 b) => new(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
    public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
}

public record struct Color(float r, float g, float b);

public static class Mathf
{
    public static float Cos(float f) => (float)Math.Cos(f);
    public static float Sin(float f) => (float)Math.Sin(f);
}

public static class Time
{
    public static float deltaTime;
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public static class Input
{
    internal static string buttonDown;

    public static bool GetButtonDown(string buttonName) => buttonName == buttonDown;
}

public static class Random
{
    public static float value => (float)System.Random.Shared.NextDouble();
}

public static class Resources
{
    /// <summary>
    /// Gives a new empty T if a file path.* sits in Resources beside the binary, unlike Unity,
    /// which returns the loaded asset.
    /// </summary>
    public static T Load<T>(string path) where T : class, new() =>
        Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Resources"), path + ".*").Length > 0 ? new T() : null;
}

public static class Scene
{
    public static readonly List<GameObject> objects = new();

    public static void Send(string message)
    {
        for (int i = 0; i < objects.Count; i++)
            objects[i].SendMessage(message);
    }

    public static void Frame(float deltaTime, string buttonDown = null)
    {
        Time.deltaTime = deltaTime;
        Input.buttonDown = buttonDown;
        Send("Update");
    }
}

public enum PrimitiveType
{
    Sphere
}

public class GameObject
{
    private readonly List<Component> components = new();
    public string name;
    public Transform transform { get; }

    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
        Scene.objects.Add(this);
    }

    public static GameObject CreatePrimitive(PrimitiveType type)
    {
        GameObject primitive = new(type.ToString());
        // Adds no MeshFilter and no material, unlike Unity, whose primitive gets a MeshFilter, a
        // sphere collider and a default material.
        primitive.AddComponent<MeshRenderer>();
        primitive.AddComponent<Collider>();
        return primitive;
    }

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new() { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    /// <summary>
    /// A method no component has is skipped silently, unlike Unity, which by default logs an error
    /// when nothing receives the message.
    /// </summary>
    public void SendMessage(string methodName, object value = null)
    {
        foreach (Component component in components.ToArray())
            component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(component, value == null ? null : new[] { value });
    }
}

public class Component
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;

    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
}

public class Transform : Component
{
    public Transform parent;
    public Vector3 localPosition;
    public Vector3 localScale = new(1, 1, 1);

    public Vector3 position
    {
        // Adds the parent's position only, ignoring its rotation and scale, unlike Unity, which
        // applies the parent's full transform.
        get => parent == null ? localPosition : parent.position + localPosition;
        set => localPosition += value - position;
    }

    public void RotateAround(Vector3 point, Vector3 axis, float angle)
    {
        Vector3 k = axis.normalized, v = position - point;
        float radians = angle * (float)Math.PI / 180, cos = Mathf.Cos(radians);
        position = point + v * cos + Vector3.Cross(k, v) * Mathf.Sin(radians) + k * (Vector3.Dot(k, v) * (1 - cos));
    }
}

public class Mesh
{
    public Vector3[] vertices;
    public Vector3[] normals;
    public int[] triangles;

    public void RecalculateNormals()
    {
        normals = new Vector3[vertices.Length];
        for (int t = 0; t < triangles.Length; t += 3)
        {
            Vector3 a = vertices[triangles[t]];
            Vector3 face = Vector3.Cross(vertices[triangles[t + 1]] - a, vertices[triangles[t + 2]] - a);
            for (int i = t; i < t + 3; i++)
                normals[triangles[i]] += face;
        }
        normals = normals.Select(sum => sum.normalized).ToArray();
    }
}

public class MeshFilter : Component
{
    public Mesh mesh;
    public Mesh sharedMesh => mesh;
}

public class Material
{
    private readonly Dictionary<string, Color> colors = new();

    public void SetColor(string name, Color color) => colors[name] = color;
    public Color GetColor(string name) => colors[name];
}

public class MeshRenderer : Component
{
    public Material material;
}

public class Rigidbody : Component
{
    public Vector3 velocity;
}

public class Collider : Component
{
}

public class Collision
{
}
