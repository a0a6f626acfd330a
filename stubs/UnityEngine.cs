// Stand-in for the Unity engine (UnityEngine and UnityEngine.SceneManagement), which cannot run
// here. It holds the members that the game's scripts call, and in Engine the little that the
// example needs to lay out a scene and run a frame. It holds no game logic.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

    public class Object {
        public string name;
    }

    public class Component : Object {
        public GameObject gameObject;

        public T GetComponent<T>() where T : Component {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component {

        public static void print(object message) {
            Console.WriteLine(message);
        }

        /// <summary>
        /// Calls the named method after that many seconds of real, unscaled time.
        /// </summary>
        public void Invoke(string methodName, float time) {
            Engine.invokes.Add(new KeyValuePair<double, Action>(Engine.realTime + time, () => Receive(methodName, null)));
        }

        /// <summary>
        /// Calls the named method, public or not, where this script has one. An exception inside it
        /// is printed and the frame goes on, as in Unity's player.
        /// </summary>
        internal bool Receive(string methodName, object value) {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null) {
                return false;
            }
            try {
                method.Invoke(this, method.GetParameters().Length == 0 ? null : new object[] { value });
            } catch (TargetInvocationException e) {
                Console.WriteLine(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
            }
            return true;
        }
    }

    public class GameObject : Object {
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        List<Component> components = new List<Component>();

        public GameObject(string name) {
            this.name = name;
            Engine.objects.Add(this);
        }

        public static GameObject Find(string name) {
            return Engine.objects.Find(o => o.name == name && o.activeSelf);
        }

        public void SetActive(bool value) {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new() {
            T component = new T();
            component.name = name;
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component {
            return components.OfType<T>().FirstOrDefault();
        }

        internal IEnumerable<MonoBehaviour> Behaviours() {
            return components.OfType<MonoBehaviour>();
        }
    }

    public struct Vector3 {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z) {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta) {
            float dx = target.x - current.x;
            float dy = target.y - current.y;
            float dz = target.z - current.z;
            float distance = (float)Math.Sqrt(dx * dx + dy * dy + dz * dz);
            if (distance == 0 || distance <= maxDistanceDelta) {
                return target;
            }
            return new Vector3(current.x + dx / distance * maxDistanceDelta, current.y + dy / distance * maxDistanceDelta, current.z + dz / distance * maxDistanceDelta);
        }
    }

    public static class Time {
        public static float timeScale = 1;
        public static float deltaTime { get; internal set; }
        public static float timeSinceLevelLoad { get { return (float)Engine.levelTime; } }
    }

    public static class PlayerPrefs {
        static Dictionary<string, int> values = new Dictionary<string, int>();

        public static bool HasKey(string key) {
            return values.ContainsKey(key);
        }

        public static void SetInt(string key, int value) {
            values[key] = value;
        }

        public static int GetInt(string key) {
            return values.TryGetValue(key, out int value) ? value : 0;
        }

        public static void DeleteKey(string key) {
            values.Remove(key);
        }
    }

    public class AudioClip : Object {
        public float length;
    }

    public static class Resources {

        /// <summary>
        /// Returns the clip of that name from the Resources folder beside the program, or null.
        /// </summary>
        public static Object Load(string path) {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".wav");
            if (!File.Exists(file)) {
                return null;
            }
            byte[] wav = File.ReadAllBytes(file);
            // A plain WAV header holds the byte rate at 28 and the data's size at 40.
            return new AudioClip { name = path, length = (float)BitConverter.ToInt32(wav, 40) / BitConverter.ToInt32(wav, 28) };
        }
    }

    public class AudioSource : Component {
        public AudioClip clip;
        double endTime;

        public bool isPlaying { get { return Engine.realTime < endTime; } }

        public void Play() {
            Console.WriteLine("Sound: " + clip.name);
            endTime = Engine.realTime + clip.length;
        }
    }

    public class RectTransform : Component {
        public Vector3 localScale = new Vector3(1, 1, 1);
    }

    public class Collider : Component {
        public bool isTrigger;
    }

    public static class SleepTimeout {
        public const int NeverSleep = -1;
    }

    public static class Screen {
        public static int sleepTimeout;
    }

    public static class Application {
        public static event Action quitting;

        public static void Quit() {
            Console.WriteLine("Application quits");
            if (quitting != null) {
                quitting();
            }
        }

        public static void OpenURL(string url) {
            Console.WriteLine("Opening " + url);
        }
    }

    /// <summary>
    /// Not part of Unity: what its player loop does for the example. scenes holds how each scene of
    /// the game is laid out.
    /// </summary>
    public static class Engine {
        public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<KeyValuePair<double, Action>> invokes = new List<KeyValuePair<double, Action>>();
        internal static double realTime;
        internal static double levelTime;
        internal static string activeScene = string.Empty;
        internal static string sceneToLoad;

        /// <summary>
        /// Loads the scene asked for since the last frame, then moves time on by that many seconds of
        /// real time, runs every script's Update and then the Invokes that have come due.
        /// </summary>
        public static void RunFrame(float seconds) {
            if (sceneToLoad != null) {
                Load();
            }
            realTime += seconds;
            Time.deltaTime = seconds * Time.timeScale;
            levelTime += Time.deltaTime;
            foreach (MonoBehaviour behaviour in Behaviours()) {
                behaviour.Receive("Update", null);
            }
            foreach (KeyValuePair<double, Action> invoke in invokes.Where(i => i.Key <= realTime).OrderBy(i => i.Key).ToList()) {
                invokes.Remove(invoke);
                invoke.Value();
            }
        }

        static void Load() {
            activeScene = sceneToLoad;
            sceneToLoad = null;
            objects.Clear();
            invokes.Clear();
            levelTime = 0;
            Console.WriteLine("Scene: " + activeScene);
            scenes[activeScene]();
            List<MonoBehaviour> loaded = Behaviours();
            loaded.ForEach(b => b.Receive("Awake", null));
            loaded.ForEach(b => b.Receive("Start", null));
        }

        static List<MonoBehaviour> Behaviours() {
            return objects.SelectMany(o => o.Behaviours()).ToList();
        }
    }
}

namespace UnityEngine.SceneManagement {

    public struct Scene {
        public string name;
    }

    public static class SceneManager {

        public static Scene GetActiveScene() {
            return new Scene { name = Engine.activeScene };
        }

        /// <summary>
        /// The scene loads at the start of the next frame.
        /// </summary>
        public static void LoadScene(string sceneName) {
            if (!Engine.scenes.ContainsKey(sceneName)) {
                Console.WriteLine("Scene '" + sceneName + "' couldn't be loaded: it is not a scene of the game");
                return;
            }
            Engine.sceneToLoad = sceneName;
        }
    }
}
