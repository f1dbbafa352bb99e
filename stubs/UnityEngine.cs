// A plain stand-in for the Unity engine: only what src/ and Play.cs call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3 { public float x, y; }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static implicit operator Vector3(Vector2 v) => new Vector3 { x = v.x, y = v.y };
    }

    public struct Quaternion { public static Quaternion identity; }

    public enum KeyCode { None, Escape }

    public class Transform { public Vector3 position; }

    public class GameObject
    {
        public static List<GameObject> all = new();
        public List<Component> components = new();
        public Transform transform = new();
        public bool activeSelf = true, started;

        public GameObject() { all.Add(this); }

        public void SetActive(bool value) { activeSelf = value; }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public void SendMessage(string methodName)
        {
            foreach (var c in components)
            {
                var m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                // If no component has the method, this stub does nothing, whereas Unity's
                // SendMessage logs an error by default.
                m?.Invoke(c, new object[m.GetParameters().Length]);
            }
        }
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject();
            copy.transform.position = position;
            foreach (var c in original.components)
            {
                // Components are shallow copies, so their references to the original's own objects
                // are kept rather than remapped to the copy as Unity does.
                var k = (Component)c.MemberwiseClone();
                k.gameObject = copy;
                copy.components.Add(k);
            }
            return copy;
        }
    }

    public class MonoBehaviour : Component { }

    public class Collider2D : Component { }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;

        // The fixed step: falls under gravity and moves by its velocity.
        void FixedUpdate()
        {
            velocity.y -= 9.81f * Time.deltaTime;
            transform.position.y += velocity.y * Time.deltaTime;
        }
    }

    public static class Time { public static float deltaTime = 0.02f; }

    public static class Random
    {
        static System.Random random = new();
        public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
    }

    public static class Debug { public static void Log(object message) => Console.Error.WriteLine(message); }

    public static class Input
    {
        public static int mouse = -1;
        public static KeyCode key;
        public static bool GetMouseButtonDown(int button) => mouse == button;
        public static bool GetKeyDown(KeyCode k) => key == k;
    }

    public static class Application
    {
        public static bool isPlaying = true;
        public static void Quit() { isPlaying = false; }

        public static void Frame()
        {
            var live = GameObject.all.Where(o => o.activeSelf).ToList();
            foreach (var o in live.Where(o => !o.started)) { o.started = true; o.SendMessage("Start"); }
            foreach (var o in live) o.SendMessage("FixedUpdate");
            foreach (var o in live) o.SendMessage("Update");
            Input.mouse = -1;
            Input.key = KeyCode.None;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene { public string name; }

    public static class SceneManager
    {
        public static Dictionary<string, Action> scenes = new();
        static Scene active;

        public static Scene GetActiveScene() => active;

        public static void LoadScene(string name)
        {
            // Unity finishes loading a scene in a later frame, while this stub clears every object
            // and builds the new scene at once, inside the call.
            GameObject.all.Clear();
            active.name = name;
            scenes[name]();
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component { public string text; }
}
