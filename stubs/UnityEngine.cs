// Stand-in for the Unity engine (UnityEngine), which no registry serves: the members that src/ and
// the host call, and the frame loop Unity runs around the scripts (Engine). Not Unity's code; written
// from how the scripts use it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using StbImageWriteSharp;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        public static void Destroy(Object obj)
        {
            // Unlike Unity, which destroys the object or component given, only a Texture2D loses
            // its pixels here; anything else is left as it is.
            if (obj is Texture2D texture) texture.pixels = null;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.Objects.Add(this);
        }

        public Transform transform { get; }
        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>Turning an object on sends OnEnable to its scripts.</summary>
        public void SetActive(bool value)
        {
            var enabling = value && !active;
            active = value;
            // Unity also sends OnEnable to the scripts of children that become active, and
            // OnDisable when an object is turned off. Here only the object's own scripts get
            // OnEnable.
            if (enabling && activeInHierarchy)
                foreach (var script in components.OfType<MonoBehaviour>().ToList()) Engine.Call(script, "OnEnable");
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(required.type) == null) AddComponent(required.type);
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            // Awake runs here even on an inactive object, and no OnEnable follows. Unity calls
            // Awake and OnEnable when the component is added to an active object.
            Engine.Call(component, "Awake");
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

        public T GetComponentInChildren<T>()
        {
            var found = GetComponent<T>();
            foreach (var child in transform.children.Where(c => c.gameObject.activeInHierarchy))
                if (found == null) found = child.gameObject.GetComponentInChildren<T>();
            return found;
        }

        /// <summary>Active objects of the current scene only.</summary>
        public static GameObject Find(string name) => Engine.Objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

        public void SendMessage(string methodName) => SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
        public void SendMessage(string methodName, object value) => SendMessage(methodName, value, SendMessageOptions.RequireReceiver);
        public void SendMessage(string methodName, SendMessageOptions options) => SendMessage(methodName, null, options);

        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            if (!activeInHierarchy) return;
            var taken = false;
            foreach (var script in components.OfType<MonoBehaviour>().ToList())
                taken |= Engine.Call(script, methodName, value);
            if (!taken && options == SendMessageOptions.RequireReceiver)
                Debug.LogError($"SendMessage {methodName} has no receiver!");
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        /// <summary>Runs the routine to its first yield now; the rest goes on frame by frame.</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            // Whatever a routine yields, it resumes one frame later, whereas Unity waits on
            // yielded instructions such as WaitForSeconds.
            if (routine.MoveNext()) Engine.Coroutines.Add(routine);
            return new Coroutine();
        }
    }

    public sealed class Coroutine
    {
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 position;
        /// <summary>Degrees, applied about z, then x, then y, as in Unity.</summary>
        public Vector3 eulerAngles;

        public Transform parent { get; private set; }

        public void SetParent(Transform newParent)
        {
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
        }

        /// <summary>The local x axis in world space.</summary>
        public Vector3 right
        {
            get
            {
                double x = eulerAngles.x * Math.PI / 180, y = eulerAngles.y * Math.PI / 180, z = eulerAngles.z * Math.PI / 180;
                return new Vector3((float)(Math.Cos(z) * Math.Cos(y) + Math.Sin(z) * Math.Sin(x) * Math.Sin(y)),
                    (float)(Math.Sin(z) * Math.Cos(x)),
                    (float)(Math.Sin(z) * Math.Sin(x) * Math.Cos(y) - Math.Cos(z) * Math.Sin(y)));
            }
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a = 1)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color red => new Color(1, 0, 0);
        public static Color green => new Color(0, 1, 0);
        public static Color white => new Color(1, 1, 1);
    }

    public enum SendMessageOptions
    {
        RequireReceiver,
        DontRequireReceiver
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public readonly Type type;

        public RequireComponent(Type requiredComponent) => type = requiredComponent;
    }

    /// <summary>One store for the whole run, in memory. A missing key reads 0, 0f or "".</summary>
    public static class PlayerPrefs
    {
        /// <summary>
        /// Values are kept only for the run, unlike Unity, which stores PlayerPrefs on disk.
        /// </summary>
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static void SetInt(string key, int value) => values[key] = value;
        public static int GetInt(string key) => values.TryGetValue(key, out var v) && v is int i ? i : 0;
        public static void SetFloat(string key, float value) => values[key] = value;
        public static float GetFloat(string key) => values.TryGetValue(key, out var v) && v is float f ? f : 0f;
        public static void SetString(string key, string value) => values[key] = value;
        public static string GetString(string key) => values.TryGetValue(key, out var v) && v is string s ? s : "";
        public static void DeleteKey(string key) => values.Remove(key);
        public static void DeleteAll() => values.Clear();
    }

    public static class Time
    {
        /// <summary>
        /// Fixed here, whereas in Unity it is the time the last frame took.
        /// </summary>
        public static float deltaTime => 0.02f;
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>The upper bound is excluded.</summary>
        public static int Range(int minInclusive, int maxExclusive) => random.Next(minInclusive, maxExclusive);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);
        public static void LogError(object message) => Console.Error.WriteLine("error: " + message);
        public static void LogException(Exception exception) => LogError(exception.GetType().Name + ": " + exception.Message);
    }

    public static class Application
    {
        public static void OpenURL(string url) => Console.WriteLine("open URL: " + url);

        public static void Quit()
        {
            Console.WriteLine("app quits");
            Engine.QuitRequested = true;
        }
    }

    public enum ScreenOrientation
    {
        Portrait = 1,
        LandscapeLeft = 3
    }

    public static class Screen
    {
        public static ScreenOrientation orientation { get; set; } = ScreenOrientation.Portrait;
    }

    public class AudioClip : Object
    {
        public AudioClip(string name) => this.name = name;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        bool playing;

        public void Play()
        {
            playing = true;
            Console.WriteLine($"sound: {name} plays {clip?.name}".TrimEnd());
        }

        /// <summary>Only a playing source has something to stop.</summary>
        public void Stop()
        {
            if (playing) Console.WriteLine($"sound: {name} stops");
            playing = false;
        }

        public void PlayOneShot(AudioClip oneShot) => Console.WriteLine($"sound: {name} plays {oneShot?.name}".TrimEnd());
    }

    public class Animator : Behaviour
    {
        internal readonly SortedDictionary<string, bool> bools = new SortedDictionary<string, bool>();

        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out var value) && value;
    }

    public enum TextureFormat
    {
        RGB24 = 3
    }

    public class Texture2D : Object
    {
        internal Color[] pixels;
        readonly int width, height;

        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain)
        {
            this.width = width;
            this.height = height;
            pixels = new Color[width * height];
        }

        public void SetPixel(int x, int y, Color color) => pixels[y * width + x] = color;

        /// <summary>Unity uploads the pixels to the graphics card here; EncodeToPNG reads them where they are.</summary>
        public void Apply()
        {
        }

        /// <summary>RGB PNG bytes; Unity's row 0 is the bottom row of the image.</summary>
        public byte[] EncodeToPNG()
        {
            var data = new byte[width * height * 3];
            for (var y = 0; y < height; y++)
            for (var x = 0; x < width; x++)
            {
                var c = pixels[y * width + x];
                var i = ((height - 1 - y) * width + x) * 3;
                data[i] = (byte)Math.Round(Math.Clamp(c.r, 0, 1) * 255);
                data[i + 1] = (byte)Math.Round(Math.Clamp(c.g, 0, 1) * 255);
                data[i + 2] = (byte)Math.Round(Math.Clamp(c.b, 0, 1) * 255);
            }
            var png = new System.IO.MemoryStream();
            new ImageWriter().WritePng(data, width, height, ColorComponents.RedGreenBlue, png);
            return png.ToArray();
        }
    }

    /// <summary>Loads the file a file:// address names, at once.</summary>
    public class WWW
    {
        public readonly string text;

        public WWW(string url) => text = System.IO.File.ReadAllText(new Uri(url).LocalPath);
    }

    /// <summary>Unity's part around the scripts: the scene's objects, the build settings and the frames.</summary>
    public static class Engine
    {
        public static readonly List<GameObject> Objects = new List<GameObject>();
        public static (string name, Action build)[] BuildSettings = new (string, Action)[0];
        public static int SceneIndex = -1;
        public static bool QuitRequested;
        internal static readonly List<IEnumerator> Coroutines = new List<IEnumerator>();

        /// <summary>One frame: Start where due, physics, Update, coroutines, then a requested scene
        /// load. Tells whether a scene was loaded.</summary>
        public static bool Frame()
        {
            // Unity's FixedUpdate, LateUpdate, OnDisable and OnDestroy are never called by this
            // loop.
            foreach (var script in Scripts().Where(s => !s.started))
                if (script.gameObject.activeInHierarchy)
                {
                    script.started = true;
                    Run(() => Call(script, "Start"));
                }
            Run(() => Rigidbody.Step(Time.deltaTime));
            foreach (var script in Scripts())
                if (script.gameObject.activeInHierarchy) Run(() => Call(script, "Update"));
            foreach (var routine in Coroutines.ToList())
                Run(() => { if (!routine.MoveNext()) Coroutines.Remove(routine); });
            if (SceneManager.requested < 0) return false;
            Load(SceneManager.requested);
            return true;
        }

        public static void Load(int buildIndex)
        {
            SceneManager.requested = -1;
            Objects.Clear();
            Coroutines.Clear();
            SceneIndex = buildIndex;
            BuildSettings[buildIndex].build();
        }

        static List<MonoBehaviour> Scripts() => Objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        /// <summary>An exception from a script is printed, as Unity's console does, and the app goes on.</summary>
        public static void Run(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }

        /// <summary>Calls the method of that name, public or not, passing the value where it takes
        /// one. Tells whether the target has such a method.</summary>
        public static bool Call(object target, string methodName, object value = null)
        {
            var method = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length <= 1);
            if (method == null) return false;
            var parameters = method.GetParameters();
            var args = parameters.Length == 0 ? new object[0]
                : new[] { value == null || parameters[0].ParameterType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, parameters[0].ParameterType) };
            try
            {
                method.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
            return true;
        }
    }
}
