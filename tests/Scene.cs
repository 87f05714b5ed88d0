/*
 * Base for every test class. Each test gets cleared PlayerPrefs, captured console output and a
 * freshly loaded main scene. Dispose fails the test if that output reports an exception. Helpers
 * reach scripts and objects through Host, move objects, run frames and send messages.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public abstract class Scene : IDisposable
{
    readonly TextWriter console = Console.Out;
    readonly StringWriter output = new StringWriter();

    protected Scene()
    {
        // Preferences are cleared before loading so values saved by an earlier test cannot reach
        // the scene.
        PlayerPrefs.DeleteAll();
        Console.SetOut(output);
        Host.Load("main");
    }

    protected string Output
    {
        get { return output.ToString(); }
    }

    protected static T Get<T>() where T : MonoBehaviour
    {
        return (T)Host.Script(typeof(T));
    }

    protected static GameObject Named(string name)
    {
        return Host.SceneObject(name);
    }

    protected static bool Parameter(Component component, string name)
    {
        bool value;
        // Returns false when the Animator lacks the parameter as well as when it is false.
        return component.GetComponent<Animator>().parameters.TryGetValue(name, out value) && value;
    }

    protected static void Move(string name, float x, float y = 0, float z = 0)
    {
        Host.SceneObject(name).transform.position = new Vector3(x, y, z);
    }

    protected static void Frames(int count = 1)
    {
        for (int i = 0; i < count; i++)
        {
            Host.Frame();
        }
    }

    protected static void Send(string type, string method, string value = null)
    {
        Host.Send(type, method, value);
    }

    protected static void PastGuards()
    {
        // dtyp is written before the frame so the scene reads it during that frame.
        PlayerPrefs.SetInt("dtyp", 2);
        Frames();
    }

    public void Dispose()
    {
        // The console is restored before the assert so a failure does not leave output captured
        // for later tests.
        Console.SetOut(console);
        Assert.DoesNotContain("exception in", output.ToString());
    }
}
