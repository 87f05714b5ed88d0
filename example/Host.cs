/*
 * Runs the game's scripts as a console program. Load builds a scene with one instance of each
 * chosen script type on an object named after it, adds a fixed set of named objects, then fills
 * the scripts' public fields by type. Frame plays one engine frame, and Main feeds typed commands
 * to Command until quit. All scene state sits in static collections that Load clears, so one scene
 * exists at a time.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host
{
    /// <summary>
    /// Declared-only keeps inherited members such as enabled and gameObject from being filled by
    /// Load or listed by get.
    /// </summary>
    const BindingFlags Fields = BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly;
    /// <summary>
    /// NonPublic is needed because the scripts' Awake, Start and Update methods are private.
    /// </summary>
    const BindingFlags Methods = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
    static readonly string[] NamedObjects = { "nullPos", "droppos", "camera1", "camera2", "camera4", "camera5", "camera6", "plypos2", "pdPos2", "pdPos3", "SCP173" };
    /// <summary>
    /// Every new object gets one of each, so get can read the Camera of any script's object without
    /// a null check.
    /// </summary>
    static readonly Type[] ObjectComponents = { typeof(Animator), typeof(AudioSource), typeof(Rigidbody2D), typeof(SpriteRenderer), typeof(Camera) };

    public static Dictionary<Type, MonoBehaviour> scripts = new Dictionary<Type, MonoBehaviour>();
    public static Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();
    static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

    public static void Load(string scene)
    {
        // Dropping the old scene's objects, coroutines and load request keeps Frame from moving,
        // stepping or reloading them again.
        GameObject.all.Clear();
        MonoBehaviour.coroutines.Clear();
        SceneManager.loading = null;
        scripts.Clear();
        objects.Clear();
        started.Clear();
        var loaders = new[] { typeof(Controller), typeof(SceneLoader) };
        // loading creates only Controller, start only SceneLoader, and any other name every other
        // MonoBehaviour subclass in that assembly.
        var types = scene == "loading" ? new[] { typeof(Controller) }
            : scene == "start" ? new[] { typeof(SceneLoader) }
            : typeof(Controller).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(MonoBehaviour))).Except(loaders);
        foreach (var type in types)
        {
            Script(type);
        }
        foreach (var name in NamedObjects)
        {
            SceneObject(name);
        }
        // Snapshot, because filling a field can create a script through Script and change the
        // dictionary during the loop.
        foreach (var script in scripts.Values.ToList())
        {
            foreach (var field in script.GetType().GetFields(Fields))
            {
                // Types Value does not handle keep their current value, so stats.hp stays 100.
                field.SetValue(script, Value(field.FieldType, field.Name, field.GetValue(script)));
            }
        }
        Console.WriteLine("scene " + scene + " loaded");
    }

    public static GameObject SceneObject(string name)
    {
        GameObject gameObject;
        if (!objects.TryGetValue(name, out gameObject))
        {
            objects[name] = gameObject = new GameObject(name);
            foreach (var type in ObjectComponents)
            {
                gameObject.AddComponent(type);
            }
        }
        return gameObject;
    }

    public static MonoBehaviour Script(Type type)
    {
        MonoBehaviour script;
        if (!scripts.TryGetValue(type, out script))
        {
            // LanguageSettings goes on Main Camera; every other script goes on an object named
            // after its type.
            string name = type == typeof(LanguageSettings) ? "Main Camera" : type.Name;
            scripts[type] = script = (MonoBehaviour)SceneObject(name).AddComponent(type);
        }
        return script;
    }

    static object Value(Type type, string name, object current)
    {
        if (type.IsArray)
        {
            // Arrays get 13 elements; int[] stays zero-filled, other element types fill
            // recursively, so achiv.values becomes 13 Text components on objects values[0] to
            // values[12].
            var array = Array.CreateInstance(type.GetElementType(), 13);
            for (int i = 0; i < array.Length && type != typeof(int[]); i++)
            {
                array.SetValue(Value(type.GetElementType(), name + "[" + i + "]", null), i);
            }
            return array;
        }
        if (typeof(MonoBehaviour).IsAssignableFrom(type))
        {
            return Script(type);
        }
        if (type == typeof(GameObject))
        {
            return SceneObject(name);
        }
        // Components come from the object named after the field, reusing an existing one of that
        // type before adding a new one.
        if (typeof(Component).IsAssignableFrom(type))
        {
            return SceneObject(name).GetComponent(type) ?? SceneObject(name).AddComponent(type);
        }
        if (type == typeof(AudioClip))
        {
            return new AudioClip { name = name };
        }
        return current;
    }

    public static void Frame()
    {
        var all = scripts.Values.ToList();
        // started.Add is true only for unseen scripts, so this both picks and records them;
        // scripts created during this frame wait for the next.
        var fresh = all.Where(started.Add).ToList();
        foreach (var script in fresh)
        {
            Call(script, "Awake");
        }
        foreach (var script in fresh)
        {
            Call(script, "Start");
        }
        foreach (var script in all)
        {
            if (script.enabled && script.gameObject.activeSelf)
            {
                Call(script, "Update");
                Call(script, "FixedUpdate");
            }
        }
        // Each coroutine takes one step per frame whatever it yields; one started in this frame's
        // Update already ran to its first yield and steps again here.
        foreach (var routine in MonoBehaviour.coroutines.ToList())
        {
            if (!routine.MoveNext())
            {
                MonoBehaviour.coroutines.Remove(routine);
            }
        }
        foreach (var gameObject in GameObject.all)
        {
            var body = gameObject.GetComponent<Rigidbody2D>();
            if (body != null && body.simulated)
            {
                // With deltaTime 0.02, a velocity of (5, 0) moves the object 0.1 units per frame.
                gameObject.transform.position += new Vector3(body.velocity.x, body.velocity.y, 0) * Time.deltaTime;
            }
        }
        // An async load starts at 0 and gains 0.3 per frame, capped at 0.9; LoadLevel sets 0.9, so
        // its scene loads at the first check.
        var load = SceneManager.loading;
        if (load != null && load.isDone)
        {
            Load(load.scene);
        }
        else if (load != null)
        {
            load.progress = Math.Min(load.progress + 0.3f, 0.9f);
        }
    }

    public static void Call(object target, string method, params object[] arguments)
    {
        var info = target.GetType().GetMethod(method, Methods);
        try
        {
            // Missing methods are skipped; an exception inside one is printed so the rest of the
            // frame goes on.
            info?.Invoke(target, arguments);
        }
        catch (TargetInvocationException e)
        {
            Console.WriteLine("exception in " + target.GetType().Name + "." + method + ": " + e.InnerException.Message);
        }
    }

    /// <summary>
    /// The first parameter decides the argument: none, a new Collider2D on an object named and
    /// tagged with value, or value converted with the invariant culture.
    /// </summary>
    public static void Send(string type, string method, string value)
    {
        var script = Find(type);
        var parameters = script.GetType().GetMethod(method, Methods).GetParameters();
        if (parameters.Length == 0)
        {
            Call(script, method);
        }
        else if (parameters[0].ParameterType == typeof(Collider2D))
        {
            Call(script, method, new GameObject(value) { tag = value }.AddComponent<Collider2D>());
        }
        else
        {
            Call(script, method, Convert.ChangeType(value, parameters[0].ParameterType, CultureInfo.InvariantCulture));
        }
    }

    static MonoBehaviour Find(string type)
    {
        // Case-sensitive match on the simple class name.
        var script = scripts.Values.FirstOrDefault(s => s.GetType().Name == type);
        if (script == null)
        {
            throw new ArgumentException("no " + type + " in this scene");
        }
        return script;
    }

    static string Describe(object value)
    {
        // Order matters: the UnityEngine.Object case comes last since it gives only the name.
        if (value is GameObject gameObject) return (gameObject.activeSelf ? "active " : "inactive ") + gameObject.transform.position;
        if (value is Transform transform) return transform.position.ToString();
        if (value is Text text) return text.text;
        if (value is Slider slider) return Describe(slider.value);
        if (value is Image image) return Describe(image.fillAmount);
        if (value is Animator animator) return string.Join(" ", animator.parameters.Select(p => p.Key + "=" + p.Value)) + " state " + animator.state;
        if (value is MonoBehaviour script) return script.GetType().Name;
        if (value is Array array) return "[" + string.Join(", ", array.Cast<object>().Select(Describe)) + "]";
        if (value is UnityEngine.Object named) return named.name;
        return Convert.ToString(value, CultureInfo.InvariantCulture);
    }

    static void Command(string line)
    {
        string[] word = line.Split(' ');
        if (word[0] == "frame")
        {
            for (int i = word.Length > 1 ? int.Parse(word[1]) : 1; i > 0; i--)
            {
                Frame();
            }
        }
        else if (word[0] == "send")
        {
            Send(word[1], word[2], word.Length > 3 ? word[3] : null);
        }
        else if (word[0] == "set")
        {
            // The value is every remaining word; set stats.hp 0 makes the next stats Update set
            // DeathState.isAct.
            string[] target = word[1].Split('.');
            var field = Find(target[0]).GetType().GetField(target[1]);
            field.SetValue(Find(target[0]), Convert.ChangeType(string.Join(" ", word, 2, word.Length - 2), field.FieldType, CultureInfo.InvariantCulture));
        }
        else if (word[0] == "move")
        {
            // The last three words are coordinates and the rest the name, so move Main Camera 0 1
            // -10 works.
            float[] xyz = word.Skip(word.Length - 3).Select(w => float.Parse(w, CultureInfo.InvariantCulture)).ToArray();
            objects[string.Join(" ", word, 1, word.Length - 4)].transform.position = new Vector3(xyz[0], xyz[1], xyz[2]);
        }
        else if (word[0] == "get")
        {
            var script = Find(word[1]);
            foreach (var field in script.GetType().GetFields(Fields))
            {
                Console.WriteLine(field.Name + " = " + Describe(field.GetValue(script)));
            }
            Console.WriteLine("own object: enabled = " + script.enabled + ", " + Describe(script.gameObject) + ", animator " + Describe(script.GetComponent<Animator>()) + ", orthographicSize = " + Describe(script.GetComponent<Camera>().orthographicSize));
        }
        else
        {
            Console.WriteLine("commands: frame [n], send <Class> <Method> [value], set <Class>.<field> <value>, move <object> <x> <y> <z>, get <Class>, quit");
        }
    }

    static void Main(string[] args)
    {
        Load(args.Length > 0 && args[0] == "start" ? "start" : "loading");
        string line;
        while ((line = Console.ReadLine()) != null && line != "quit")
        {
            try
            {
                // A failing command prints its error and the session continues.
                Command(line);
            }
            catch (Exception e)
            {
                Console.WriteLine("error: " + e.Message);
            }
        }
        PlayerPrefs.Save();
    }
}
