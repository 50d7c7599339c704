// Plain stand-in for the Unity engine.
using System.Collections;
using System.Reflection;

namespace UnityEngine;

public class MonoBehaviour
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;

    /// <summary>
    /// Runs the routine just once, up to its first yield; Unity resumes coroutines on later frames.
    /// </summary>
    public void StartCoroutine(IEnumerator routine) => routine.MoveNext();
}

public class GameObject
{
    public string name;
    public bool activeSelf = true;
    public Transform transform = new();
    List<MonoBehaviour> components = new();

    public GameObject(string name) => this.name = name;

    public void SetActive(bool value) => activeSelf = value;

    public T AddComponent<T>() where T : MonoBehaviour, new()
    {
        T component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    /// <summary>
    /// A message that no component handles passes silently here; Unity by default logs an error.
    /// </summary>
    public void SendMessage(string methodName)
    {
        foreach (MonoBehaviour component in components)
            component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke(component, null);
    }
}

public class Transform
{
    public Vector3 localPosition;

    public void Translate(Vector3 by)
    {
        localPosition.x += by.x;
        localPosition.y += by.y;
        localPosition.z += by.z;
    }
}

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

    public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
}

public static class Time
{
    public static float timeScale = 1f;
    public static float unscaledDeltaTime;
    public static float deltaTime => unscaledDeltaTime * timeScale;
}

public enum KeyCode { Escape }

public static class Input
{
    public static KeyCode? heldKey;
    public static bool GetKeyDown(KeyCode key) => heldKey == key;
}

public static class AudioListener
{
    public static float volume = 1f;
}

public class WaitForSeconds
{
    public WaitForSeconds(float seconds) { }
}

public static class Application
{
    public static bool hasQuit;

    public static void Quit()
    {
        hasQuit = true;
        Console.WriteLine("application quit");
    }
}
