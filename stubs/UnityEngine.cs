// Stand-in for the Unity engine (namespace UnityEngine): only the members that the game's scripts, the host and the tests call.
// It keeps the scene's objects and running coroutines; the host in example/ runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public class Object
    {
        public string name;
    }

    public class GameObject : Object
    {
        public static List<GameObject> all = new List<GameObject>();
        public string tag;
        public bool activeSelf = true;
        public Transform transform;
        List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            all.Add(this);
        }

        /// <summary>
        /// Only the flag changes here; in Unity SetActive also calls OnEnable or OnDisable on the
        /// object's scripts.
        /// </summary>
        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public static GameObject Find(string name)
        {
            return all.Find(o => o.activeSelf && o.name == name);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            component.name = name;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)GetComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            return components.Find(type.IsInstanceOfType);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public static List<IEnumerator> coroutines = new List<IEnumerator>();

        /// <summary>
        /// Runs the routine to its first yield at once, as Unity does, but nothing reads what it
        /// yields, so any wait lasts one host frame; unlike Unity it returns no Coroutine.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                coroutines.Add(routine);
            }
        }
    }

    public class Transform : Component
    {
        public Vector3 position;

        public void Translate(Vector3 translation)
        {
            position = position + translation;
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

        public Vector3 normalized
        {
            get
            {
                float length = (float)Math.Sqrt(x * x + y * y + z * z);
                // Only an exactly zero length gives the zero vector here, while Unity also returns
                // zero for lengths of 1e-5 or less.
                return length > 0 ? this * (1 / length) : new Vector3();
            }
        }

        public static float Distance(Vector3 a, Vector3 b)
        {
            Vector3 d = a - b;
            return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float f) { return new Vector3(a.x * f, a.y * f, a.z * f); }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0}, {1}, {2})", x, y, z);
        }
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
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
    }

    public static class PlayerPrefs
    {
        static string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
        static Dictionary<string, int> ints = new Dictionary<string, int>();
        static Dictionary<string, float> floats = new Dictionary<string, float>();

        static PlayerPrefs()
        {
            if (!File.Exists(file))
            {
                return;
            }
            foreach (string line in File.ReadAllLines(file))
            {
                string[] part = line.Split(' ');
                if (part[0] == "int")
                {
                    ints[part[1]] = int.Parse(part[2], CultureInfo.InvariantCulture);
                }
                else
                {
                    floats[part[1]] = float.Parse(part[2], CultureInfo.InvariantCulture);
                }
            }
        }

        public static int GetInt(string key)
        {
            int value;
            ints.TryGetValue(key, out value);
            return value;
        }

        public static float GetFloat(string key)
        {
            float value;
            floats.TryGetValue(key, out value);
            return value;
        }

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }

        public static void SetFloat(string key, float value)
        {
            floats[key] = value;
        }

        public static void DeleteAll()
        {
            ints.Clear();
            floats.Clear();
        }

        public static void Save()
        {
            var lines = new List<string>();
            foreach (var pair in ints)
            {
                lines.Add("int " + pair.Key + " " + pair.Value.ToString(CultureInfo.InvariantCulture));
            }
            foreach (var pair in floats)
            {
                lines.Add("float " + pair.Key + " " + pair.Value.ToString("R", CultureInfo.InvariantCulture));
            }
            File.WriteAllLines(file, lines);
        }
    }

    public class Animator : Behaviour
    {
        public Dictionary<string, bool> parameters = new Dictionary<string, bool>();
        public string state;

        public void SetBool(string name, bool value)
        {
            parameters[name] = value;
        }

        public void SetTrigger(string name)
        {
            parameters[name] = true;
        }

        /// <summary>
        /// Only records the state name; layer and normalizedTime are ignored and nothing plays,
        /// unlike Unity.
        /// </summary>
        public void Play(string stateName, int layer, float normalizedTime)
        {
            state = stateName;
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        /// <summary>
        /// Prints a line instead of playing, and volumeScale is ignored.
        /// </summary>
        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            Console.WriteLine("sound " + clip.name + " on " + name);
        }
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public bool simulated = true;
    }

    public class SpriteRenderer : Behaviour
    {
        public Color color;
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5;
    }

    public class Collider2D : Behaviour
    {
    }

    public static class Random
    {
        static System.Random random = new System.Random();

        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }

    public static class Time
    {
        /// <summary>
        /// Fixed at 0.02 seconds, where Unity measures each frame's real duration.
        /// </summary>
        public static float deltaTime = 0.02f;
    }

    public static class Mathf
    {
        public static float Clamp01(float value)
        {
            return Math.Max(0f, Math.Min(1f, value));
        }

        public static float Ceil(float f)
        {
            return (float)Math.Ceiling(f);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public enum SystemLanguage
    {
        Bulgarian, Czech, Danish, Dutch, English, Estonian, Finnish, French, German, Hungarian, Italian,
        Polish, Portuguese, Romanian, Slovak, Slovenian, Spanish, Swedish, Unknown
    }

    public class AsyncOperation
    {
        public string scene;
        public float progress;
        /// <summary>
        /// Done once progress reaches 0.9; in Unity isDone turns true only when loading finishes
        /// and progress reaches 1.
        /// </summary>
        public bool isDone { get { return progress >= 0.9f; } }
    }

    public static class Application
    {
        public static SystemLanguage systemLanguage
        {
            get
            {
                SystemLanguage language;
                string name = CultureInfo.CurrentUICulture.EnglishName.Split(' ')[0];
                return Enum.TryParse(name, out language) ? language : SystemLanguage.Unknown;
            }
        }

        public static void LoadLevel(string name)
        {
            SceneManagement.SceneManager.loading = new AsyncOperation { scene = name, progress = 0.9f };
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static AsyncOperation loading;

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            loading = new AsyncOperation { scene = sceneName };
            return loading;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }

    public class Slider : Behaviour
    {
        public float value;
    }

    public class Image : Behaviour
    {
        public float fillAmount;
    }
}
