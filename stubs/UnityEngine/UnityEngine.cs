// A plain stand-in for the Unity engine, not the engine: only the members that the game's scripts
// and the example call, doing just what those callers rely on. The host (example/) runs the frames.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        /// <summary>
        /// A copy of a GameObject in the loaded scene, named "name(Clone)", at the same position
        /// and scale.
        /// </summary>
        public static Object Instantiate(Object original)
        {
            GameObject source = (GameObject)original;
            GameObject copy = new GameObject(source.name + "(Clone)");
            copy.transform.position = source.transform.position;
            copy.transform.localScale = source.transform.localScale;
            return copy;
        }
    }

    public class GameObject : Object
    {
        /// <summary>
        /// The objects of the loaded scene; a new object joins it, a level load clears it.
        /// </summary>
        internal static readonly List<GameObject> scene = new List<GameObject>();
        private readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        public Transform transform { get; private set; }
        public GUITexture guiTexture { get { return components.OfType<GUITexture>().FirstOrDefault(); } }
        public AudioSource audio { get { return components.OfType<AudioSource>().FirstOrDefault(); } }
        public Rigidbody2D rigidbody2D { get { return components.OfType<Rigidbody2D>().FirstOrDefault(); } }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public static GameObject Find(string name)
        {
            return scene.FirstOrDefault(o => o.name == name);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
    }

    public class Transform : Component
    {
        private Vector3 localPosition;

        public Transform parent { get; set; }
        public Vector3 localScale { get; set; } = new Vector3(1f, 1f, 1f);

        /// <summary>
        /// In world terms: a child keeps its place against its parent and follows it.
        /// </summary>
        public Vector3 position
        {
            get { return parent == null ? localPosition : parent.position + localPosition; }
            set { localPosition = parent == null ? value : value - parent.position; }
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
    }

    public class Texture : Object
    {
    }

    public class GUITexture : Behaviour
    {
        public Texture texture { get; set; }
    }

    public class GUIText : Behaviour
    {
        public string text { get; set; } = "";
        public int fontSize { get; set; }
    }

    public class Rigidbody2D : Component
    {
        public float angularVelocity { get; set; }

        public void AddTorque(float torque)
        {
            angularVelocity += torque;
        }
    }

    public class AudioSource : Behaviour
    {
        /// <summary>
        /// The console stands in for the speaker.
        /// </summary>
        public void Play()
        {
            Console.WriteLine("sound: " + gameObject.name);
        }
    }

    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }
    }

    public enum KeyCode
    {
        A, D, Space, Escape
    }

    public struct Touch
    {
        public Vector2 position { get; set; }
    }

    public static class Screen
    {
        public static int width { get; set; }
        public static int height { get; set; }
    }

    /// <summary>
    /// The input of the current frame, as the host sets it with Hold, touches and mousePosition.
    /// </summary>
    public static class Input
    {
        private static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        private static bool mouse;

        public static Vector3 mousePosition { get; set; }
        public static Touch[] touches { get; set; } = new Touch[0];

        public static bool GetKey(KeyCode key)
        {
            return keys.Contains(key);
        }

        public static bool GetMouseButton(int button)
        {
            return button == 0 && mouse;
        }

        /// <summary>
        /// The host's call before each frame: whether the mouse button and which keys are held.
        /// </summary>
        public static void Hold(bool mouseHeld, params KeyCode[] keysHeld)
        {
            mouse = mouseHeld;
            keys.Clear();
            keys.UnionWith(keysHeld);
        }
    }

    public static class Application
    {
        private static string requested;

        public static string loadedLevelName { get; private set; }
        public static bool hasQuit { get; private set; }

        /// <summary>
        /// The level is loaded after the current frame, when the host calls LoadRequestedLevel.
        /// </summary>
        public static void LoadLevel(string name)
        {
            requested = name;
        }

        public static void Quit()
        {
            hasQuit = true;
        }

        /// <summary>
        /// The host's call after each frame: clears the scene for the level that LoadLevel asked
        /// for, if any, and returns whether it did, so that the host builds that level.
        /// </summary>
        public static bool LoadRequestedLevel()
        {
            if (requested == null)
                return false;
            GameObject.scene.Clear();
            loadedLevelName = requested;
            requested = null;
            return true;
        }
    }

    /// <summary>
    /// Ints kept in a small key=value file in the user's application-data folder, so a second
    /// start sees what the first saved.
    /// </summary>
    public static class PlayerPrefs
    {
        private static Dictionary<string, int> values;

        private static string File
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Game", "PlayerPrefs.txt"); }
        }

        private static Dictionary<string, int> Values
        {
            get
            {
                if (values == null)
                {
                    values = new Dictionary<string, int>();
                    if (System.IO.File.Exists(File))
                        foreach (string line in System.IO.File.ReadAllLines(File))
                        {
                            string[] pair = line.Split('=');
                            values[pair[0]] = int.Parse(pair[1]);
                        }
                }
                return values;
            }
        }

        public static int GetInt(string key)
        {
            int value;
            Values.TryGetValue(key, out value);
            return value;
        }

        public static void SetInt(string key, int value)
        {
            Values[key] = value;
            Save();
        }

        public static void DeleteAll()
        {
            Values.Clear();
            Save();
        }

        private static void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(File));
            System.IO.File.WriteAllLines(File, Values.Select(pair => pair.Key + "=" + pair.Value));
        }
    }
}
