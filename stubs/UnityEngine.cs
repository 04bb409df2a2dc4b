// A stand-in for the Unity engine, and for Android's Java bridge with the share plug-in that Play
// names: not a rebuild. It holds only what src/ calls and what example/ sets for a frame, and it
// writes to the console what the engine would show or do.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal float destroyAt = float.PositiveInfinity;

        /// <summary>The copies that Instantiate made in this scene; example/ clears it when it loads the scene anew.</summary>
        public static readonly List<GameObject> copies = new List<GameObject>();

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject(original.name + "(Clone)");
            copy.transform.position = position;
            copies.Add(copy);
            Console.WriteLine("instantiate " + copy.name);
            return copy;
        }

        public static void Destroy(Object obj, float t) => obj.destroyAt = Time.time + t;
    }

    public class GameObject : Object
    {
        public Transform transform = new Transform();
        readonly List<MonoBehaviour> components = new List<MonoBehaviour>();

        public GameObject(string name) { this.name = name; }

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        /// <summary>Calls the method of that name, public or not, on each script of this object, as the engine calls Start, Update and OnGUI.</summary>
        public void SendMessage(string methodName)
        {
            foreach (var component in components)
                component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
        }
    }

    public class MonoBehaviour : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
    }

    public class Transform { public Vector3 position; }
    public class Texture : Object { }
    public class GUISkin : Object { }
    public enum KeyCode { Escape }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero => new Vector3(0, 0, 0);
    }

    public struct Quaternion { public static Quaternion identity => new Quaternion(); }

    /// <summary>Translation and scale only: nothing here rotates.</summary>
    public struct Matrix4x4
    {
        internal Vector3 translation, scale;
        public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s) => new Matrix4x4 { translation = pos, scale = s };
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    public static class Input
    {
        /// <summary>Set by example/ for one frame: the key pressed, and the tap in screen pixels, (0, 0) top left.</summary>
        public static KeyCode? keyDown;
        public static Vector3? tap;

        public static bool GetKeyDown(KeyCode key) => keyDown == key;
    }

    public static class Time
    {
        public static float timeScale = 1, time;

        /// <summary>Called by example/: game time runs on by seconds at timeScale, and the copies whose Destroy time has come go.</summary>
        public static void Pass(float seconds)
        {
            time += seconds * timeScale;
            foreach (var copy in Object.copies.FindAll(c => c.destroyAt <= time))
            {
                Object.copies.Remove(copy);
                Console.WriteLine("destroy " + copy.name);
            }
        }
    }

    public static class AudioListener { public static float volume = 1; }

    public static class Screen { public static int width = 1920, height = 1080; }

    public static class GUI
    {
        public static Matrix4x4 matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1, 1, 1));
        public static GUISkin skin;

        public static void Box(Rect position, string text) => Draw("box", position, text);

        /// <summary>True when the frame's tap falls inside the button on screen; the tap is used up, so one tap presses one button.</summary>
        public static bool Button(Rect position, Texture image)
        {
            Rect r = Draw("button", position, image.name);
            if (Input.tap is not Vector3 tap || tap.x < r.x || tap.x >= r.x + r.width || tap.y < r.y || tap.y >= r.y + r.height)
                return false;
            Input.tap = null;
            return true;
        }

        static Rect Draw(string what, Rect p, string text)
        {
            var r = new Rect(matrix.translation.x + p.x * matrix.scale.x, matrix.translation.y + p.y * matrix.scale.y,
                p.width * matrix.scale.x, p.height * matrix.scale.y);
            Console.WriteLine($"{what} ({r.x}, {r.y}, {r.width}, {r.height}) {text}");
            return r;
        }
    }

    public static class Application
    {
        /// <summary>Read by example/: the scene to load after this frame, and whether the run has quit.</summary>
        public static string levelToLoad;
        public static bool quitting;

        public static void OpenURL(string url) => Console.WriteLine("open " + url);
        public static void Quit() { Console.WriteLine("quit"); quitting = true; }
        public static void LoadLevel(string name) { Console.WriteLine("load " + name); levelToLoad = name; }
    }

    public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

    public class AndroidJavaObject { }

    public class AndroidJavaClass : AndroidJavaObject
    {
        readonly string className;

        public AndroidJavaClass(string className) { this.className = className; }

        public T GetStatic<T>(string fieldName) where T : new() => new T();

        public void CallStatic(string methodName, params object[] args) =>
            Console.WriteLine($"{className}.{methodName}({string.Join(", ", args)})");
    }
}
