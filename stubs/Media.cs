// Stand-in for Unity's renderers, materials, particles, animation and audio. Part of the plain
// stand-in engine: nothing is drawn or heard, each part keeps what it is told and a sound played
// is printed.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Material
    {
        public Color color = Color.white;

        public Material() { }
        public Material(Material source) { color = source.color; }
    }

    public class Renderer : Component
    {
        Material shared;
        bool own;
        public string sortingLayerName = "Default";

        /// <summary>The renderer's own copy, made on first use.</summary>
        public Material material
        {
            get
            {
                if (!own) shared = shared == null ? new Material() : new Material(shared);
                own = true;
                return shared;
            }
            set { shared = value; own = true; }
        }
    }

    public class SpriteRenderer : Renderer
    {
        public Color color = Color.white;
    }

    public class MeshRenderer : Renderer { }

    public class ParticleSystem : Component { }

    public class ParticleSystemRenderer : Renderer { }

    public class AnimationClip : Object { }

    public class RuntimeAnimatorController : Object
    {
        public AnimationClip[] animationClips = new AnimationClip[0];
    }

    public class Animator : Behaviour
    {
        public RuntimeAnimatorController runtimeAnimatorController;
        [NoCopy] public readonly SortedDictionary<string, bool> bools = new SortedDictionary<string, bool>();
        [NoCopy] public readonly List<string> triggers = new List<string>();

        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out var value) && value;
        /// <summary>
        /// Triggers are only recorded and never cleared, unlike Unity, where a transition consumes
        /// them.
        /// </summary>
        public void SetTrigger(string name) => triggers.Add(name);
    }

    public class Animation : Behaviour
    {
        public bool isPlaying;

        /// <summary>
        /// Always starts and returns true, even with no clip, unlike Unity, which returns false
        /// when there is nothing to play.
        /// </summary>
        public bool Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public float volume = 1f;

        public void PlayOneShot(AudioClip clip, float volumeScale = 1f)
        {
            if (clip != null)
                Engine.Out.WriteLine(string.Format(System.Globalization.CultureInfo.InvariantCulture,
                    "sound: {0} ({1:0.##})", clip.name, volume * volumeScale * AudioListener.volume));
        }
    }

    public static class AudioListener
    {
        public static float volume { get; set; } = 1f;
    }
}
