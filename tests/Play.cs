using System.Linq;
using UnityEngine;
using Xunit;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Runs scenes the way the host does: the table of scenes, blank content, frames by game time.</summary>
static class Play
{
    public static T Open<T>(string scene)
    {
        Scenes.Install();
        Engine.Launch(scene);
        Engine.Step(0);
        return Engine.Find<T>();
    }

    public static void Wait(float seconds) => Engine.Step(seconds);

    public static GameObject Obj(string name) => Engine.Objects.First(o => o.name == name);

    public static bool Live(GameObject o) => Engine.Objects.Contains(o);

    /// <summary>The objects whose sound is playing.</summary>
    public static string[] Sounds() => Engine.FindAll<AudioSource>().Where(s => s.isPlaying).Select(s => s.gameObject.name).ToArray();

    public static string Texture(GameObject o) => o.GetComponent<Renderer>().material.mainTexture?.name;

    public static int Cameras() => Engine.Objects.Count(o => o.tag == "MainCamera");

    /// <summary>The object is shown (or hidden) once that many seconds have passed, and not before.</summary>
    public static void Turns(GameObject o, bool shown, float seconds)
    {
        Wait(seconds - 0.1f);
        Assert.Equal(!shown, o.activeSelf);
        Wait(0.2f);
        Assert.Equal(shown, o.activeSelf);
    }

    /// <summary>The step's panel now shows and takes taps; the one before is hidden and lets them through.</summary>
    public static void Shows(CanvasGroup step, CanvasGroup before)
    {
        Assert.Equal((1f, true), (step.alpha, step.blocksRaycasts));
        Assert.Equal((0f, false), (before.alpha, before.blocksRaycasts));
    }

    /// <summary>Each handler, tapped in the scene just opened, loads its next scene.</summary>
    public static void Loads<T>(string scene, params (string handler, string next)[] ways)
    {
        foreach (var (handler, next) in ways)
        {
            typeof(T).GetMethod(handler).Invoke(Open<T>(scene), null);
            Wait(0);
            Assert.Equal(next, Engine.Scene);
        }
    }

    /// <summary>Quit ends the app and clears InfoOff.</summary>
    public static void QuitClearsInfoOff<T>(string scene)
    {
        PlayerPrefs.SetInt("InfoOff", 1);
        typeof(T).GetMethod("Quit").Invoke(Open<T>(scene), null);
        Assert.True(Application.QuitCalled);
        Assert.False(PlayerPrefs.HasKey("InfoOff"));
    }
}
