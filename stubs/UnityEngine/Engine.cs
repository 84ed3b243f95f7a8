// Stand-in for the Unity player itself, not part of Unity's API: the frame loop, scene loading by
// the table of scenes, and blank scene content in place of the scenes and art that are not here.
// Its driving members are Launch, Step, Touch, Run, the tables Scenes and Tags, and what it lets
// the host and the tests read: Scene, Loads, Objects, Find, Played.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FrameTime = 0.02f;

        /// <summary>The scripts each scene holds, by scene name.</summary>
        public static readonly Dictionary<string, Type[]> Scenes = new Dictionary<string, Type[]>();

        /// <summary>The tag of the object that holds a script, where it has one.</summary>
        public static readonly Dictionary<Type, string> Tags = new Dictionary<Type, string>();

        /// <summary>Every animation played, as "object clip".</summary>
        public static readonly List<string> Played = new List<string>();

        public static string Scene { get; private set; }

        /// <summary>How many scene loads there have been, a reload of the open scene too.</summary>
        public static int Loads { get; private set; }
        public static IReadOnlyList<GameObject> Objects => objects;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static bool touched;
        static readonly List<Routine> routines = new List<Routine>();
        static long frame;
        static bool touch;
        static string pending;
        static AsyncOperation loading;

        internal static double Now => frame * (double)FrameTime;

        /// <summary>Starts the app afresh: every object goes, kept ones too, and the scene is made at once.</summary>
        public static void Launch(string scene)
        {
            foreach (var o in objects.ToList()) o.Remove();
            routines.Clear();
            Played.Clear();
            GoogleAnalyticsV4.Hits.Clear();
            Application.Reset();
            frame = 0;
            pending = null;
            loading = null;
            Load(scene);
        }

        /// <summary>Lets that much game time pass, one frame at the least.</summary>
        public static void Step(float seconds)
        {
            for (var n = Math.Max(1, (int)Math.Round(seconds / FrameTime)); n > 0; n--) Frame();
        }

        /// <summary>A touch on the screen, seen by Input in the next frame.</summary>
        public static void Touch() => touch = true;

        public static IEnumerable<T> FindAll<T>() => objects.ToList().SelectMany(o => o.components).OfType<T>();

        public static T Find<T>() => FindAll<T>().FirstOrDefault();

        internal static void Request(string scene) => pending = scene;

        internal static AsyncOperation RequestAsync(string scene) => loading = new AsyncOperation(scene);

        static void Frame()
        {
            if (loading != null && loading.Ready)
            {
                loading.isDone = true;
                pending = loading.scene;
                loading = null;
            }
            if (pending != null)
            {
                var scene = pending;
                pending = null;
                Load(scene);
            }
            frame++;
            touched = touch;
            touch = false;
            foreach (var script in Live())
            {
                if (script.started || script.gameObject.destroyed) continue;
                script.started = true;
                Run(() => script.Call("Start"));
            }
            foreach (var script in Live())
                if (!script.gameObject.destroyed) Run(() => script.Call("Update"));
            foreach (var routine in routines.ToList())
                if (routine.owner.gameObject.destroyed) routines.Remove(routine);
                else if (routine.Due() && !Advance(routine)) routines.Remove(routine);
            foreach (var animation in FindAll<Animation>()) animation.Advance(FrameTime);
            loading?.Advance();
        }

        static List<MonoBehaviour> Live() => FindAll<MonoBehaviour>().Where(s => s.gameObject.activeSelf).ToList();

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body, string name = null)
        {
            var routine = new Routine { owner = owner, body = body, name = name };
            if (Advance(routine)) routines.Add(routine);
        }

        /// <summary>Stops the owner's coroutines that were started by that method name.</summary>
        internal static void StopCoroutine(MonoBehaviour owner, string name) => routines.RemoveAll(r => r.owner == owner && r.name == name);

        /// <summary>Runs a coroutine to its next yield; false once it has ended.</summary>
        static bool Advance(Routine routine)
        {
            var more = false;
            Run(() => more = routine.body.MoveNext());
            routine.frame = frame;
            routine.until = Now + ((routine.body.Current as WaitForSeconds)?.seconds ?? 0);
            return more;
        }

        /// <summary>As in Unity, an exception in a script or a tapped handler is logged and the frame goes on.</summary>
        public static void Run(Action action)
        {
            try { action(); }
            catch (Exception e)
            {
                while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
                Debug.Log(e.GetType().Name + ": " + e.Message);
            }
        }

        static void Load(string scene)
        {
            if (!Scenes.TryGetValue(scene, out var scripts))
            {
                Debug.Log($"Scene '{scene}' couldn't be loaded: it is not in the table of scenes.");
                return;
            }
            foreach (var o in objects.Where(o => !o.kept).ToList()) o.Remove();
            Scene = scene;
            Loads++;
            var made = new Dictionary<string, GameObject>();
            var holders = scripts.Select(type => Hold(type, made)).ToList();
            foreach (var holder in holders) holder.SetActive(true);
        }

        /// <summary>Makes a script's object hidden, fills the script's public fields with blank content (a string
        /// with the scene's name), then lets Awake run.</summary>
        static GameObject Hold(Type script, Dictionary<string, GameObject> made)
        {
            var holder = new GameObject(script.Name) { tag = Tags.GetValueOrDefault(script, "Untagged") };
            holder.SetActive(false);
            var component = holder.AddComponent(script);
            foreach (var field in script.GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                var type = field.FieldType;
                if (type == typeof(string)) field.SetValue(component, Scene);
                else if (type == typeof(AudioClip)) field.SetValue(component, new AudioClip { name = field.Name });
                else if (type == typeof(Texture)) field.SetValue(component, new Texture { name = field.Name });
                else if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
                {
                    if (!made.TryGetValue(field.Name, out var blank))
                    {
                        made[field.Name] = blank = new GameObject(field.Name);
                        blank.AddComponent(typeof(Animation));
                        blank.AddComponent(typeof(AudioSource));
                        blank.AddComponent(typeof(MeshRenderer));
                    }
                    field.SetValue(component, type == typeof(GameObject) ? blank : blank.GetComponent(type) ?? blank.AddComponent(type));
                }
            }
            return holder;
        }

        sealed class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public string name;
            public long frame;
            public double until;

            /// <summary>A yield resumes in a later frame, once its wait has passed.</summary>
            public bool Due() => Engine.frame > frame && Now + 1e-6 >= until;
        }
    }
}
