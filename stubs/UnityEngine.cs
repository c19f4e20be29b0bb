// A stand-in for Unity and Android's Java bridge: what the scripts call, and the player loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class GameObject
{
    public Transform transform = new();
    public List<Component> components = new();
    public bool activeInHierarchy = true, keptOnLoad;

    /// <summary>
    /// Sets the flag only, while Unity's activeInHierarchy also depends on parent objects.
    /// </summary>
    public void SetActive(bool value) => activeInHierarchy = value;
}

public class Component
{
    public GameObject gameObject = new();

    public Component() => gameObject.components.Add(this);

    public Transform transform => gameObject.transform;

    public T GetComponentInChildren<T>() => gameObject.components.OfType<T>().FirstOrDefault();

    public static void DontDestroyOnLoad(GameObject target) => target.keptOnLoad = true;
}

public class Transform
{
    public Vector3 localScale = new(1f, 1f, 1f);
    public Vector3 eulerAngles;

    public void Rotate(float x, float y, float z) => eulerAngles += new Vector3(x, y, z);
}

public class MonoBehaviour : Component
{
    public static List<MonoBehaviour> behaviours = new();
    private List<IEnumerator> coroutines = new();
    private bool started;

    public MonoBehaviour() => behaviours.Add(this);

    public void StartCoroutine(IEnumerator routine)
    {
        if (routine.MoveNext())
            coroutines.Add(routine);
    }

    public static void Frame(float deltaTime)
    {
        Time.deltaTime = deltaTime;
        Time.time += deltaTime;
        foreach (MonoBehaviour behaviour in behaviours.ToArray())
        {
            if (!behaviour.started)
                behaviour.Call("Start");
            behaviour.started = true;
            behaviour.Call("Update");
            foreach (IEnumerator routine in behaviour.coroutines.ToArray())
                if (((WaitForSeconds)routine.Current).endTime <= Time.time && !routine.MoveNext())
                    behaviour.coroutines.Remove(routine);
        }
    }

    /// <summary>
    /// Finds Start and Update only when they are non-public, whereas Unity also calls public ones.
    /// </summary>
    private void Call(string method) => GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null);
}

public static class Time
{
    public static float deltaTime, time;
}

public class WaitForSeconds(float seconds)
{
    public float endTime = Time.time + seconds;
}

public static class Random
{
    public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min);
}

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);

    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);

    public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
    {
        Vector3 step = target + current * -1f;
        float distance = MathF.Sqrt(step.x * step.x + step.y * step.y + step.z * step.z);
        return distance <= maxDistanceDelta ? target : current + step * (maxDistanceDelta / distance);
    }
}

public record struct Color(float r, float g, float b, float a);

public static class PlayerPrefs
{
    private static Dictionary<string, float> values = new();

    public static int GetInt(string key) => (int)GetFloat(key);

    public static void SetInt(string key, int value) => values[key] = value;

    public static float GetFloat(string key) => values.GetValueOrDefault(key);

    public static void SetFloat(string key, float value) => values[key] = value;
}

public static class AudioListener
{
    public static float volume = 1f;
}

public static class Application
{
    public static bool quitting;

    public static void Quit() => quitting = true;
}

public class AndroidJavaObject(string name)
{
    public T Call<T>(string method, params object[] args) => (T)(object)new AndroidJavaObject(name + "." + method + "(" + string.Join(", ", args) + ")");

    /// <summary>
    /// Prints the call text instead of calling into Java.
    /// </summary>
    public void Call(string method, params object[] args) => Console.WriteLine(Call<AndroidJavaObject>(method, args));

    public T GetStatic<T>(string field) => (T)(object)new AndroidJavaObject(name + "." + field);

    public override string ToString() => name;
}

public class AndroidJavaClass(string className) : AndroidJavaObject(className);
