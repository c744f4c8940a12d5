// Stand-in for the Unity engine, which can't run here: only the members that the game's scripts and
// the example host call. There is no renderer and no sound device: drawing does nothing and sound is
// logged. Scene files don't exist: Application.LoadLevel builds a scene from its script (Engine.Scenes).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static Object FindObjectOfType(Type type)
        {
            // Any component of any loaded object can match here, inactive ones included, and the
            // first one in creation order wins. Unity's FindObjectOfType skips inactive objects.
            return Engine.objects.SelectMany(o => o.components).FirstOrDefault(type.IsInstanceOfType);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            ((target as GameObject) ?? ((Component)target).gameObject).kept = true;
        }

        // As in Unity, an unloaded object equals null.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = (object)a == null || a.destroyed;
            bool bNull = (object)b == null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object other) { return this == other as Object; }
        public override int GetHashCode() { return base.GetHashCode(); }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
    }

    public class MonoBehaviour : Component
    {
        public void Invoke(string methodName, float time)
        {
            Engine.scheduled.Add(new Engine.Scheduled { owner = this, method = methodName, due = Engine.time + time });
        }

        /// <summary>
        /// The routine runs up to its first yield at once, as in Unity, but nothing is returned
        /// where Unity returns a Coroutine.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            Engine.Scheduled step = new Engine.Scheduled { owner = this, routine = routine };
            if (Engine.Resume(step)) {
                Engine.scheduled.Add(step);
            }
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;
        private bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            Engine.objects.Add(this);
        }

        public bool activeSelf { get { return active; } }

        /// <summary>
        /// Only a flag is set. Unlike Unity, deactivating calls no OnDisable, and Engine.Step still
        /// sends OnGUI to the object's scripts.
        /// </summary>
        public void SetActive(bool value) { active = value; }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type componentType)
        {
            return Attach((Component)Activator.CreateInstance(componentType));
        }

        internal Component Attach(Component component)
        {
            component.gameObject = this;
            component.name = name;
            components.Add(component);
            Engine.Send(component, "Awake");
            Engine.starting.Add(component);
            return component;
        }

        public bool TryGetComponent<T>(out T component) where T : Component
        {
            component = components.OfType<T>().FirstOrDefault();
            return component != null;
        }

        // A component asked for is there: it is added on the first ask.
        public T GetComponent<T>() where T : Component
        {
            T component;
            // Unity returns null when the component is missing. This stub instead adds the
            // component and runs its Awake.
            return TryGetComponent(out component) ? component : AddComponent<T>();
        }
    }

    // No renderer: the pixels go nowhere.
    public class Texture2D : Object
    {
        public Texture2D(int width, int height) { }

        public void SetPixel(int x, int y, Color color) { }

        public void Apply() { }
    }

    public class Sprite : Object { }

    public class AudioClip : Object { }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public bool loop;
        private bool muted;

        public bool mute
        {
            get { return muted; }
            set { muted = value; Debug.Log("sound: " + (value ? "muted" : "unmuted")); }
        }

        public void Play() { Debug.Log("sound: play " + clip.name + (loop ? " (loop)" : "") + (muted ? " (muted)" : "")); }

        public void Stop() { Debug.Log("sound: stop " + (clip == null ? "" : clip.name)); }

        public void PlayOneShot(AudioClip oneShot) { Debug.Log("sound: play " + oneShot.name + (muted ? " (muted)" : "")); }
    }

    // No animation here.
    public class Animator : Component
    {
        public void SetBool(string name, bool value) { }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color white { get { return new Color(1, 1, 1, 1); } }
    }

    public static class GUI
    {
        public static Color color = Color.white;

        // No renderer: nothing is drawn.
        public static void DrawTexture(Rect position, Texture2D image)
        {
            if (image == null) {
                Debug.LogWarning("GUI.DrawTexture: texture is null");
            }
        }
    }

    public static class Screen
    {
        /// <summary>
        /// A fixed size, where Unity reports the real screen.
        /// </summary>
        public static int width { get { return 640; } }
        public static int height { get { return 1136; } }
    }

    public static class Mathf
    {
        public static float Lerp(float a, float b, float t) { return a + (b - a) * Math.Clamp(t, 0f, 1f); }
    }

    public static class Time
    {
        /// <summary>
        /// Every frame lasts exactly 0.02 s here, so waits come out in whole frames. Unity's
        /// deltaTime is the measured length of the last frame.
        /// </summary>
        public static float deltaTime { get { return Engine.deltaTime; } }
    }

    public static class Random
    {
        private static readonly System.Random random = new System.Random();

        public static int Range(int min, int max) { return random.Next(min, max); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
        public static void LogError(object message) { Console.WriteLine("Error: " + message); }
    }

    public static class Application
    {
        public static string persistentDataPath { get; internal set; }
        public static string loadedLevelName { get; internal set; }

        public static void LoadLevel(string name) { Engine.LoadLevel(name); }

        public static void CaptureScreenshot(string filename) { Debug.Log("screenshot: " + filename + " (no renderer)"); }

        public static void OpenURL(string url) { Debug.Log("open URL: " + url); }

        // Unity writes PlayerPrefs to disk on quit.
        public static void Quit() { PlayerPrefs.Save(); }
    }

    public class PlayerPrefsException : Exception { }

    /// <summary>Strings kept in a file under persistentDataPath: read on first use, written on Save.</summary>
    public static class PlayerPrefs
    {
        internal static Dictionary<string, string> values;

        private static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); } }

        private static Dictionary<string, string> Values
        {
            get
            {
                if (values == null) {
                    values = File.Exists(FilePath)
                        ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath))
                        : new Dictionary<string, string>();
                }
                return values;
            }
        }

        public static bool HasKey(string key) { return Values.ContainsKey(key); }

        public static string GetString(string key) { return Values.TryGetValue(key, out string value) ? value : ""; }

        public static void SetString(string key, string value) { Values[key] = value; }

        public static void Save()
        {
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllText(FilePath, JsonSerializer.Serialize(Values));
        }
    }

    /// <summary>No art ships: each asset loaded is a blank placeholder of the type asked for, named by its path.</summary>
    public static class Resources
    {
        public static Object Load(string path, Type systemTypeInstance)
        {
            Object asset = (Object)Activator.CreateInstance(systemTypeInstance);
            asset.name = path;
            return asset;
        }

        public static void UnloadUnusedAssets() { }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    /// <summary>
    /// The host's side of the stand-in, in place of Unity's player: the scene table, a fresh start, the
    /// frame loop (Starts, due Invokes, coroutine steps, then OnGUI) and calls on the scripts.
    /// </summary>
    public static class Engine
    {
        public const float deltaTime = 0.02f;
        public static readonly Dictionary<string, Type> Scenes = new Dictionary<string, Type>();

        internal class Scheduled
        {
            public MonoBehaviour owner;
            public string method;
            public IEnumerator routine;
            public double due;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Scheduled> scheduled = new List<Scheduled>();
        internal static readonly List<Component> starting = new List<Component>();
        private static long frames;

        internal static double time { get { return frames * (double)deltaTime; } }

        /// <summary>Unloads everything, kept objects too, and starts over on the given data folder.</summary>
        public static void Reset(string dataPath)
        {
            Unload(objects.ToList());
            frames = 0;
            Application.persistentDataPath = dataPath;
            Application.loadedLevelName = null;
            PlayerPrefs.values = null;
        }

        private static void Unload(List<GameObject> gone)
        {
            foreach (GameObject gameObject in gone) {
                gameObject.destroyed = true;
                gameObject.components.ForEach(c => c.destroyed = true);
                objects.Remove(gameObject);
            }
            scheduled.RemoveAll(s => s.owner == null);
            starting.RemoveAll(c => c == null);
        }

        /// <summary>
        /// Unloads the scene's objects, then builds the new scene: one object with its script, each public
        /// GameObject and component field a new object named after the field; then Awake and Start.
        /// </summary>
        internal static void LoadLevel(string sceneName)
        {
            Unload(objects.Where(o => !o.kept).ToList());
            Application.loadedLevelName = sceneName;
            Component script = (Component)Activator.CreateInstance(Scenes[sceneName]);
            foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)) {
                if (field.FieldType == typeof(GameObject)) {
                    field.SetValue(script, new GameObject(field.Name));
                } else if (typeof(Component).IsAssignableFrom(field.FieldType)) {
                    field.SetValue(script, new GameObject(field.Name).AddComponent(field.FieldType));
                }
            }
            new GameObject(sceneName).Attach(script);
            RunStarts();
        }

        private static void RunStarts()
        {
            while (starting.Count > 0) {
                Component component = starting[0];
                starting.RemoveAt(0);
                Send(component, "Start");
            }
        }

        /// <summary>Calls a method of the object, private too; false when it has none of that name.</summary>
        public static bool Send(Object target, string methodName, params object[] args)
        {
            MethodInfo method = target.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            if (method == null) {
                return false;
            }
            method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
            return true;
        }

        internal static bool Resume(Scheduled step)
        {
            if (!step.routine.MoveNext()) {
                return false;
            }
            WaitForSeconds wait = step.routine.Current as WaitForSeconds;
            step.due = time + (wait == null ? 0 : wait.seconds);
            return true;
        }

        /// <summary>One frame: time moves on by deltaTime.</summary>
        public static void Step()
        {
            frames++;
            RunStarts();
            foreach (Scheduled step in scheduled.ToList()) {
                if (step.owner == null || step.due > time + 1e-6) {
                    continue;
                }
                if (step.routine == null) {
                    scheduled.Remove(step);
                    Send(step.owner, step.method);
                } else if (!Resume(step)) {
                    scheduled.Remove(step);
                }
            }
            foreach (Component component in objects.SelectMany(o => o.components).ToList()) {
                if (component != null && component is MonoBehaviour) {
                    Send(component, "OnGUI");
                }
            }
        }

        public static void Run(float seconds)
        {
            for (long i = (long)Math.Round(seconds / deltaTime); i > 0; i--) {
                Step();
            }
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    public class Image : Component
    {
        public Sprite sprite;
    }
}
