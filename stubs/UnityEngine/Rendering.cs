// Stand-in for Unity's camera, renderers, particles, audio, text and animation: no drawing or sound,
// data holders that keep what the scripts set.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        /// <summary>
        /// Defaults to true here, while a new Unity camera is perspective. ScreenPointToRay and
        /// WorldToScreenPoint always use the orthographic mapping, whatever this flag says, whereas
        /// Unity casts perspective rays out from the camera position.
        /// </summary>
        public bool orthographic = true;
        public float orthographicSize = 5f;
        public float aspect => Screen.width / (float)Screen.height;
        public static Camera main
        {
            get
            {
                foreach (GameObject g in FrameDriver.LiveObjects())
                    if (g.tag == "MainCamera" && g.activeInHierarchy) { var c = g.GetComponent<Camera>(); if (c != null && c.enabled) return c; }
                return null;
            }
        }
        // Orthographic: pixels map onto the view rectangle; rays run along the camera's forward axis.
        public Ray ScreenPointToRay(Vector3 p)
        {
            float x = (p.x / Screen.width - 0.5f) * 2f * orthographicSize * aspect;
            float y = (p.y / Screen.height - 0.5f) * 2f * orthographicSize;
            // The near plane lies 100 units behind the camera, as 2D scenes often set it.
            return new Ray(transform.position + transform.rotation * new Vector3(x, y, -100f), transform.forward);
        }
        public Vector3 WorldToScreenPoint(Vector3 w)
        {
            Vector3 l = Quaternion.Inverse(transform.rotation) * (w - transform.position);
            return new Vector3((l.x / (2f * orthographicSize * aspect) + 0.5f) * Screen.width, (l.y / (2f * orthographicSize) + 0.5f) * Screen.height, l.z);
        }
    }

    public class Material : Object
    {
        public Vector2 mainTextureScale = new Vector2(1, 1);
        public Color color = Color.white;
        public Material(string name) { this.name = name; }
    }

    public class Sprite : Object { public Sprite(string name) { this.name = name; } }

    public class Renderer : Component
    {
        public bool enabled = true;
        public string sortingLayerName = "Default";
        public int sortingOrder;
        Material mat;
        public Material material { get => mat ??= new Material(gameObject.name); set => mat = value; }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class LineRenderer : Renderer
    {
        Vector3[] points = new Vector3[2];
        public float startWidth = 0.1f, endWidth = 0.1f;
        public Color startColor = Color.white, endColor = Color.white;
        public int positionCount { get => points.Length; set => Array.Resize(ref points, value); }
        public void SetPosition(int index, Vector3 p) => points[index] = p;
        public Vector3 GetPosition(int index) => points[index];
    }

    public class TrailRenderer : Renderer
    {
        public float time = 5f, startWidth = 1f, endWidth;
        public Color startColor = Color.white, endColor = Color.white;
    }

    public class ParticleSystem : Component
    {
        public struct MinMaxCurve
        {
            public float constantMin, constantMax;
            public MinMaxCurve(float constant) { constantMin = constantMax = constant; }
            public MinMaxCurve(float min, float max) { constantMin = min; constantMax = max; }
            public float constant => constantMax;
            public static implicit operator MinMaxCurve(float f) => new MinMaxCurve(f);
        }
        public struct MinMaxGradient
        {
            public Color color;
            public MinMaxGradient(Color c) { color = c; }
            public static implicit operator MinMaxGradient(Color c) => new MinMaxGradient(c);
        }
        public struct Particle { public Vector3 position; }

        // Modules are views on the system, as in Unity: setting a copy's property changes the system.
        public struct MainModule
        {
            readonly ParticleSystem ps; internal MainModule(ParticleSystem p) { ps = p; }
            public MinMaxCurve startSpeed { get => ps.startSpeed; set => ps.startSpeed = value; }
            public MinMaxCurve startLifetime { get => ps.startLifetime; set => ps.startLifetime = value; }
            public MinMaxGradient startColor { get => ps.startColorGradient; set => ps.startColorGradient = value; }
        }
        public struct EmissionModule
        {
            readonly ParticleSystem ps; internal EmissionModule(ParticleSystem p) { ps = p; }
            public MinMaxCurve rateOverTime { get => ps.rateOverTime; set => ps.rateOverTime = value; }
        }
        public struct TrailModule
        {
            readonly ParticleSystem ps; internal TrailModule(ParticleSystem p) { ps = p; }
            public bool enabled { get => ps.trailsEnabled; set => ps.trailsEnabled = value; }
            public MinMaxCurve lifetime { get => ps.trailLifetime; set => ps.trailLifetime = value; }
            public MinMaxGradient colorOverLifetime { get => ps.trailColor; set => ps.trailColor = value; }
        }
        public struct InheritVelocityModule
        {
            readonly ParticleSystem ps; internal InheritVelocityModule(ParticleSystem p) { ps = p; }
            public MinMaxCurve curve { get => ps.inheritCurve; set => ps.inheritCurve = value; }
        }

        MinMaxCurve startSpeed = 1f, startLifetime = 1f, rateOverTime = 10f, trailLifetime, inheritCurve;
        MinMaxGradient startColorGradient = Color.white, trailColor = Color.white;
        bool trailsEnabled;
        public bool isPlaying { get; private set; }
        public MainModule main => new MainModule(this);
        public EmissionModule emission => new EmissionModule(this);
        public TrailModule trails => new TrailModule(this);
        public InheritVelocityModule inheritVelocity => new InheritVelocityModule(this);
        public Color startColor { get => startColorGradient.color; set => startColorGradient = value; }
        /// <summary>
        /// Play and Stop only set isPlaying, and no particles are ever emitted or simulated.
        /// </summary>
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
        /// <summary>
        /// Clear does nothing in this stub, while in Unity it removes every live particle from the
        /// system.
        /// </summary>
        public void Clear() { }
    }

    public class AudioClip : Object
    {
        public float length { get; private set; }
        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream) =>
            new AudioClip { name = name, length = lengthSamples / (float)frequency };
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool mute;
        public float volume = 1f;
        public bool isPlaying { get; private set; }
        /// <summary>What Play last started (a stand-in has no sound to hear).</summary>
        public AudioClip playing { get; private set; }
        public void Play() { isPlaying = true; playing = clip; }
        public void Stop() => isPlaying = false;
    }

    public class TextMesh : Component { public string text = ""; }

    public class Canvas : Behaviour { }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public string lastTrigger { get; private set; }
        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out bool v) && v;
        /// <summary>
        /// This stub only records the last trigger name, and no state machine or transition reacts
        /// to it as it would in Unity.
        /// </summary>
        public void SetTrigger(string name) => lastTrigger = name;
    }
}
