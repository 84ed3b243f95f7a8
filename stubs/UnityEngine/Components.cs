// Stand-in for Unity's Animation, AnimationState, AudioSource, AudioClip, CanvasGroup, Renderer,
// MeshRenderer, Material, Texture and Color: only the members the scripts call. Clips are blank and
// one second long; deactivating an object stops its Animation and its AudioSource, and an
// AudioSource on an inactive object does not play.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Animation : Component
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

        public AnimationState this[string name] => states.TryGetValue(name, out var state) ? state : states[name] = new AnimationState();

        public bool isPlaying => states.Values.Any(s => s.playing);

        /// <summary>Plays the default clip: the first the object has, else one named after it.</summary>
        public bool Play() => Play(states.Keys.FirstOrDefault() ?? gameObject.name);

        /// <summary>Plays the clip from where its time stands, or from its start once it has run out; the others stop.</summary>
        public bool Play(string animation)
        {
            if (!gameObject.activeSelf) return false;
            var state = this[animation];
            foreach (var other in states.Values.Where(s => s != state)) other.Stop();
            if (state.RunOut) state.time = state.speed >= 0 ? 0 : state.length;
            state.playing = true;
            Engine.Played.Add(gameObject.name + " " + animation);
            return true;
        }

        public void Stop()
        {
            foreach (var state in states.Values) state.Stop();
        }

        internal void Advance(float deltaTime)
        {
            foreach (var state in states.Values.Where(s => s.playing))
            {
                state.time += deltaTime * state.speed;
                if (state.RunOut) state.Stop();
            }
        }

        internal override void Deactivated() => Stop();
    }

    public class AnimationState
    {
        internal bool playing;
        public float speed { get; set; } = 1;
        public float time { get; set; }
        public float length => 1;

        /// <summary>The clip has reached its end in the way it plays: forward at its length, backward at 0.</summary>
        internal bool RunOut => speed >= 0 ? time >= length : time <= 0;

        internal void Stop()
        {
            playing = false;
            time = 0;
        }
    }

    public class AudioSource : Component
    {
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1;
        public bool ignoreListenerVolume { get; set; }
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = gameObject.activeSelf;

        public void Stop() => isPlaying = false;

        internal override void Deactivated() => Stop();
    }

    public class AudioClip : Object { }

    public class Texture : Object { }

    public class Material : Object
    {
        public Texture mainTexture { get; set; }
    }

    public class CanvasGroup : Component
    {
        public float alpha { get; set; } = 1;
        public bool blocksRaycasts { get; set; } = true;
    }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
        public Material material { get; } = new Material();
    }

    public class MeshRenderer : Renderer { }

    public record struct Color(float r, float g, float b, float a)
    {
        public static Color grey => new Color(0.5f, 0.5f, 0.5f, 1);
        public static Color white => new Color(1, 1, 1, 1);

        public override string ToString() => this == grey ? "grey" : this == white ? "white" : $"RGBA({r}, {g}, {b}, {a})";
    }
}
