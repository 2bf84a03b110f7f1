// A plain stand-in for the Unity engine, which does not run here.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
public record struct Vector2(float x, float y);
public record struct Vector3(float x, float y, float z);
public struct Quaternion { public static Quaternion identity; }
public record WaitForSeconds(float seconds);
public class AudioClip { }
public class Material { public Vector2 mainTextureOffset; }
public class Collision2D { public GameObject gameObject; }

public class GameObject
{
    public string tag;
    public Vector3 position;
    public bool activeSelf = true;
    internal List<Component> components;

    public GameObject(params Component[] components)
    {
        this.components = [.. components];
        this.components.ForEach(c => c.gameObject = this);
        SceneManager.objects.Add(this);
    }

    public void SetActive(bool value) => activeSelf = value;
    public T GetComponent<T>() where T : Component => components.Find(c => c is T) as T;

    /// <summary>
    /// Only non-public methods are called here, while Unity calls public ones too.
    /// </summary>
    public void SendMessage(string name, params object[] args) =>
        components.ForEach(c => c.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(c, args));
}

public class MonoBehaviour : Component { }

public class Component
{
    public GameObject gameObject;
    public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    internal Component Copy() => (Component)MemberwiseClone();
    public void StartCoroutine(IEnumerator routine) => SceneManager.Run(gameObject, routine);
    /// <summary>
    /// Removes the object at once, while Unity destroys it only after the current frame's updates.
    /// </summary>
    public static void Destroy(GameObject gameObject) => SceneManager.objects.Remove(gameObject);
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) =>
        new GameObject(original.components.ConvertAll(c => c.Copy()).ToArray()) { tag = original.tag, position = position };
}

public class Rigidbody2D : Component { public Vector2 velocity; }
public class Renderer : Component { public Material material = new(); }
public class Collider2D : Component { }
/// <summary>
/// Plays no sound, unlike Unity.
/// </summary>
public class AudioSource : Component { public void PlayOneShot(AudioClip clip, float volume) { } }

public class Animator : Component
{
    public Dictionary<string, int> values = [];
    public void SetInteger(string name, int value) => values[name] = value;
}

public static class Input
{
    public static string pressed;
    public static bool GetKeyDown(string key) => key == pressed;
}

public static class Time { public static float time, timeScale = 1; }
public static class Debug { public static void Log(object message) => System.Console.WriteLine(message); }
/// <summary>
/// Never returns b, while Unity's float Range can.
/// </summary>
public static class Random { public static float Range(float a, float b) => a + System.Random.Shared.NextSingle() * (b - a); }
}

namespace UnityEngine.UI
{
public class Text { public string text; }
}

namespace UnityEngine.SceneManagement
{
public static class SceneManager
{
    public static List<GameObject> objects = [];
    static List<(GameObject owner, IEnumerator routine, float resume)> routines = [];
    static HashSet<GameObject> started = [];

    public static void Update(float deltaTime)
    {
        Time.time += deltaTime * Time.timeScale;
        foreach (GameObject gameObject in objects.FindAll(o => o.activeSelf))
        {
            if (started.Add(gameObject))
            {
                gameObject.SendMessage("Start");
            }
            gameObject.SendMessage("Update");
        }
        // A routine whose owner is inactive waits here and resumes once the owner is reactivated,
        // while Unity stops it.
        foreach (var routine in routines.FindAll(r => Time.time >= r.resume && r.owner.activeSelf && objects.Contains(r.owner)))
        {
            routines.Remove(routine);
            Run(routine.owner, routine.routine);
        }
        Input.pressed = null;
    }

    internal static void Run(GameObject owner, IEnumerator routine)
    {
        if (routine.MoveNext())
        {
            routines.Add((owner, routine, Time.time + ((WaitForSeconds)routine.Current).seconds));
        }
    }
}
}
