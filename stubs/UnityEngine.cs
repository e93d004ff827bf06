// Stand-in for the Unity engine: only what src/ calls and the start needs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public class Component
{
    public GameObject gameObject;

    // Calls the named method, public or private, as the engine does.
    internal object Call(string methodName)
    {
        return GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(this, null);
    }
}

public class GameObject
{
    private List<Component> components = new List<Component>();

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }
    public T GetComponent<T>() where T : Component
    {
        return (T)components.Find(c => c is T);
    }
    /// <summary>
    /// Unlike Unity, which by default logs an error when no component has the method, this stub
    /// skips it silently.
    /// </summary>
    public void SendMessage(string methodName)
    {
        components.ForEach(c => c.Call(methodName));
    }
}

public class MonoBehaviour : Component
{
    private static List<IEnumerator> coroutines = new List<IEnumerator>();

    public void StartCoroutine(string methodName)
    {
        var routine = (IEnumerator)Call(methodName);
        if (routine.MoveNext()) coroutines.Add(routine);
    }
    // One engine frame: resumes each coroutine whose wait is over.
    public static void Frame()
    {
        foreach (var routine in coroutines.ToArray())
        {
            if (routine.Current is WaitForSecondsRealtime wait && DateTime.Now < wait.until) continue;
            if (!routine.MoveNext()) coroutines.Remove(routine);
        }
    }
}

public class WaitForSecondsRealtime
{
    public DateTime until;

    public WaitForSecondsRealtime(float time)
    {
        until = DateTime.Now.AddSeconds(time);
    }
}

public class Animator : Component
{
    public string state;

    /// <summary>
    /// Only records the state name; unlike Unity, the layer is ignored and no animation runs.
    /// </summary>
    public void Play(string stateName, int layer)
    {
        state = stateName;
    }
}

// A placeholder: no audio data.
public class AudioClip
{
    public string name;
    public float length;
}

public class AudioSource : Component
{
    public AudioClip clip;
    private DateTime end;

    public bool isPlaying => DateTime.Now < end;

    public void Play()
    {
        end = DateTime.Now.AddSeconds(clip.length);
    }
}

public static class Mathf
{
    public static int RoundToInt(float f) => (int)Math.Round(f);
    public static float Round(float f) => (float)Math.Round(f);
}

public class ScriptableObject { }
public class Texture2D { }
public class Random { }
