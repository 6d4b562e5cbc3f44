// Stand-in for the Unity engine (UnityEngine), which is not on these machines: only the members that
// the game's scripts call, plainly done so that they build and run on .NET. Engine.cs is its frame
// loop and Scenes.cs its scene table. Not Unity's own code.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        public static Object FindObjectOfType(Type type) =>
            Engine.objects.SelectMany(o => o.components).FirstOrDefault(type.IsInstanceOfType);
    }

    public class GameObject : Object
    {
        public readonly List<Component> components = new List<Component>();
        public readonly Transform transform;
        public readonly Renderer renderer = new Renderer();
        /// <summary>The size of its collider box in world units; zero means it has none.</summary>
        public Vector2 box;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public GameObject gameObject => this;
        public GUITexture guiTexture => GetComponent<GUITexture>();

        public T AddComponent<T>() where T : Component, new()
        {
            // Awake is not run here; Engine.Load sends it only to scripts present when the scene
            // is built. Unity runs Awake at AddComponent.
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);

        public static GameObject Find(string name) => Engine.objects.Find(o => o.name == name);
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public Transform transform => gameObject.transform;
        public Renderer renderer => gameObject.renderer;
        public Camera camera => Camera.main;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public static void print(object message) => Debug.Log(message);
        public void Invoke(string methodName, float time) => Engine.Invoke(this, methodName, time);
        public void StartCoroutine(System.Collections.IEnumerator routine) => Engine.Run(routine);
    }

    public class Transform : Component
    {
        Vector3 _position;
        /// <summary>Children move with their parent.</summary>
        public Transform parent;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Vector3 position
        {
            get => _position;
            set
            {
                foreach (var o in Engine.objects)
                    if (o.transform.parent == this) o.transform.position += value - _position;
                _position = value;
            }
        }
    }

    public class Renderer { public Material material = new Material(); }
    public class Material { public Texture mainTexture; public Color color = Color.white; }
    public class Texture : Object { }
    public class Texture2D : Texture { }

    public static class Resources
    {
        /// <summary>Finds the image file Resources/name.png beside the program, else null.</summary>
        public static Object Load(string path) =>
            File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png")) ? new Texture2D { name = path } : null;
    }

    public class GUITexture : Component
    {
        public bool enabled = true;
        public Rect pixelInset;

        /// <summary>Its position (a fraction of the screen) times the screen size, plus the inset.</summary>
        public Rect GetScreenRect()
        {
            var p = transform.position;
            return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
        }
    }

    public static class GUI
    {
        public static Color contentColor = Color.white;

        /// <summary>
        /// This stub only records the text; it draws nothing and ignores position and style.
        /// </summary>
        public static void Label(Rect position, string text, GUIStyle style) => Engine.labels.Add(text);

        /// <summary>True on the frame the pointer goes down inside it; GUI y counts from the top.</summary>
        public static bool Button(Rect position, string text, GUIStyle style) =>
            Input.GetMouseButtonDown(0) && position.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
    }

    public class GUIStyle { public int fontSize; }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
        public bool Contains(Vector2 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }

        public void Normalize()
        {
            var length = (float)Math.Sqrt(x * x + y * y);
            if (length > 1e-5f) { x /= length; y /= length; } else { x = 0; y = 0; }
        }

        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float f) => new Vector3(a.x * f, a.y * f, a.z * f);
    }

    public struct Color
    {
        public float r, g, b, a;
        public static Color white => new Color { r = 1, g = 1, b = 1, a = 1 };
    }

    public struct Ray { public Vector3 origin; }
    public struct RaycastHit { public Transform transform; }

    public static class Physics
    {
        /// <summary>Hits the object whose collider box, around its position, holds the ray's point.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hit)
        {
            // This stub ignores the ray's direction and depth. It takes the first object in list
            // order whose box holds the ray's x and y, where Unity returns the nearest collider
            // hit along the ray.
            var o = Engine.objects.Find(g => g.box.x > 0 && Math.Abs(ray.origin.x - g.transform.position.x) <= g.box.x / 2
                                             && Math.Abs(ray.origin.y - g.transform.position.y) <= g.box.y / 2);
            hit = new RaycastHit { transform = o?.transform };
            return o != null;
        }
    }

    /// <summary>An orthographic camera: it sees orthographicSize world units above and below its position.</summary>
    public class Camera
    {
        public static Camera main;
        public Vector3 position;
        public float orthographicSize = 5;

        float PixelsPerUnit => Screen.height / (2 * orthographicSize);

        public Ray ScreenPointToRay(Vector3 point) => new Ray
        {
            origin = new Vector3(position.x + (point.x - Screen.width / 2f) / PixelsPerUnit,
                                 position.y + (point.y - Screen.height / 2f) / PixelsPerUnit, position.z)
        };

        public Vector3 WorldToScreenPoint(Vector3 point) =>
            new Vector3((point.x - position.x) * PixelsPerUnit + Screen.width / 2f, (point.y - position.y) * PixelsPerUnit + Screen.height / 2f, 0);
    }

    public static class Input
    {
        public static Vector3 mousePosition;
        internal static bool down, held, up;
        public static bool GetMouseButtonDown(int button) => down;
        public static bool GetMouseButton(int button) => held;
        public static bool GetMouseButtonUp(int button) => up;
    }

    /// <summary>Kept in a small file of key=value lines, so a second run sees the first's progress; no file when path is null.</summary>
    public static class PlayerPrefs
    {
        public static string path = "PlayerPrefs.txt";
        internal static Dictionary<string, int> values;

        static Dictionary<string, int> Values => values ??= path != null && File.Exists(path)
            ? File.ReadAllLines(path).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
            : new Dictionary<string, int>();

        public static int GetInt(string key) => Values.TryGetValue(key, out var value) ? value : 0;

        /// <summary>
        /// This stub rewrites the whole file on every SetInt, where Unity keeps the value in its
        /// own storage until it is saved.
        /// </summary>
        public static void SetInt(string key, int value)
        {
            Values[key] = value;
            if (path != null) File.WriteAllLines(path, Values.Select(p => p.Key + "=" + p.Value));
        }
    }

    public enum RuntimePlatform { LinuxPlayer, Android }

    public static class Application
    {
        public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;

        public static void LoadLevel(string name)
        {
            Debug.Log("LoadLevel " + name);
            Engine.Request(name);
        }

        /// <summary>
        /// This stub only logs the index and loads no scene, where Unity loads the scene with that
        /// build index.
        /// </summary>
        public static void LoadLevel(int index) => Debug.Log("LoadLevel " + index);
    }

    /// <summary>
    /// The screen is a fixed 1280 x 720 in this stub.
    /// </summary>
    public static class Screen { public static int width = 1280, height = 720; }

    public static class Debug
    {
        public static void Log(object message) => Engine.Write(message?.ToString());
        public static void LogWarning(object message) => Engine.Write(message?.ToString());
    }

    public enum TextAnchor { MiddleRight }

    public class WaitForSeconds
    {
        public readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
}
