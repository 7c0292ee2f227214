// Stand-in for the Unity engine's drawing and sound: plain holders. Nothing is drawn; a playing sound
// prints the clip's name.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Material : Object
    {
        public Color color = Color.white;
        public Material(string name) { this.name = name; }
        /// <summary>
        /// Copies only the name and colour, where Unity's copy constructor also copies the shader
        /// and every other material property.
        /// </summary>
        public Material(Material source) { name = source.name; color = source.color; }
    }

    public class Texture : Object { }

    public class Sprite : Object { }

    public class Renderer : Component
    {
        Material shared;
        bool ownCopy;
        public bool enabled = true;
        public Material sharedMaterial { get => shared; set { shared = value; ownCopy = false; } }

        /// <summary>This renderer's own copy of its material, made on first use.</summary>
        public Material material
        {
            get
            {
                if (!ownCopy && shared != null) { shared = new Material(shared) { name = shared.name + " (Instance)" }; ownCopy = true; }
                return shared;
            }
            set => sharedMaterial = value;
        }

        internal override void OnCloned() => ownCopy = false;
    }

    public class MeshRenderer : Renderer { }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        public void SetInteger(string name, int value) => ints[name] = value;
        public int GetInteger(string name) => ints.TryGetValue(name, out int v) ? v : 0;
    }

    public class AudioClip : Object
    {
        public AudioClip(string name) { this.name = name; }
    }

    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip audioClip) { if (audioClip != null) Console.WriteLine("♪ " + audioClip.name); }
    }

    public class ParticleSystem : Component
    {
        public float playbackSpeed = 1, startSpeed = 1;
        public bool isPlaying { get; private set; }
        /// <summary>
        /// Only sets the flag and emits nothing, where Unity's Play starts the particle simulation.
        /// </summary>
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class Light : Behaviour
    {
        public float intensity = 1;
    }
}
