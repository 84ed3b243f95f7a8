// Stand-in for Unity's Application, SceneManager, PlayerPrefs, Debug, Resources, Time, Input,
// WaitForSeconds and AsyncOperation: only the members the scripts call. Loads take effect at the
// next frame through Engine; Application keeps the URLs opened and whether Quit was called;
// PlayerPrefs keeps its keys in memory.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Application
    {
        public static readonly List<string> OpenedURLs = new List<string>();
        public static bool QuitCalled { get; private set; }

        public static void LoadLevel(string name) => Engine.Request(name);

        public static AsyncOperation LoadLevelAsync(string name) => Engine.RequestAsync(name);

        public static void Quit() => QuitCalled = true;

        public static void OpenURL(string url) => OpenedURLs.Add(url);

        internal static void Reset()
        {
            OpenedURLs.Clear();
            QuitCalled = false;
        }
    }

    /// <summary>A scene load in the background: progress climbs to 0.9, holds it a frame, then the scene activates.</summary>
    public class AsyncOperation
    {
        internal readonly string scene;
        int frames;

        internal AsyncOperation(string scene) => this.scene = scene;

        public bool isDone { get; internal set; }
        public float progress { get; private set; }
        internal bool Ready => frames > 10;

        internal void Advance() => progress = ++frames >= 9 ? 0.9f : frames * 0.1f;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> keys = new Dictionary<string, int>();

        /// <summary>The keys set, for the host to show.</summary>
        public static IReadOnlyDictionary<string, int> Keys => keys;

        public static void SetInt(string key, int value) => keys[key] = value;

        public static void DeleteKey(string key) => keys.Remove(key);

        public static bool HasKey(string key) => keys.ContainsKey(key);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine("  log: " + message);
    }

    public static class Resources
    {
        /// <summary>The stand-in loads no assets, so there is nothing to free.</summary>
        public static void UnloadUnusedAssets() { }
    }

    public static class Time
    {
        public static float deltaTime => Engine.FrameTime;
    }

    public static class Input
    {
        public static bool GetMouseButtonDown(int button) => button == 0 && Engine.touched;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Engine.Request(sceneName);
    }
}

namespace UnityEngine.UI
{
    public class Image : Component
    {
        float fill = 1;

        public Color color { get; set; } = Color.white;
        public float fillAmount { get => fill; set => fill = Math.Clamp(value, 0, 1); }
    }
}

// Named by the scripts' using directives; the scripts use nothing in them.
namespace UnityEngine.Audio { internal static class Unused { } }
namespace UnityEngine.SocialPlatforms { internal static class Unused { } }
