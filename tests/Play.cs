using System.Linq;
using UnityEngine;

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
}
