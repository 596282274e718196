// Stand-in for the Unity engine: built-in components that keep the values set on them (animator, audio,
// particles, renderers, camera, legacy text) and plain physics: box colliders as axis-aligned boxes,
// line casts against them, and trigger/collision messages when two boxes begin to overlap. No forces.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Physics.Step compares the colliders it is given pair by pair and messages pairs that newly
    /// overlap, while Linecast keeps the nearest entry point over all enabled boxes.
    /// </summary>
    public enum AnimatorUpdateMode { Normal, AnimatePhysics, UnscaledTime }

    public class Animator : Behaviour
    {
        public AnimatorUpdateMode updateMode;
        public float speed = 1;
        /// <summary>The triggers set, in order.</summary>
        public readonly List<string> triggers = new List<string>();
        public void SetTrigger(string name) => triggers.Add(name);
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1, pitch = 1, spatialBlend, minDistance = 1, maxDistance = 500;
        public bool mute, loop, playOnAwake = true, bypassReverbZones;
        public bool isPlaying { get; private set; }
        /// <summary>
        /// Nothing is heard, and isPlaying stays true until Stop or Pause, unlike Unity, where it
        /// turns false once a non-looping clip ends.
        /// </summary>
        public void Play() => isPlaying = clip != null;
        public void Stop() => isPlaying = false;
        public void Pause() => isPlaying = false;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public string sortingLayerName = "Default";
        public int sortingOrder;
        Material[] mats = new Material[1];
        public Material material { get => mats.Length > 0 ? mats[0] : null; set { if (mats.Length == 0) mats = new Material[1]; mats[0] = value; } }
        public Material[] materials { get => (Material[])mats.Clone(); set => mats = (Material[])value.Clone(); }
    }
    public class MeshRenderer : Renderer { }
    public class SkinnedMeshRenderer : Renderer { }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        internal bool emitting = true;
        internal MinMaxCurve rate = 10;
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
        public EmissionModule emission => new EmissionModule(this);

        public struct EmissionModule
        {
            readonly ParticleSystem system;
            internal EmissionModule(ParticleSystem s) { system = s; }
            public bool enabled { get => system.emitting; set => system.emitting = value; }
            public MinMaxCurve rate { get => system.rate; set => system.rate = value; }
        }

        public struct MinMaxCurve
        {
            public float constantMin, constantMax;
            public float constant { get => constantMax; set => constantMin = constantMax = value; }
            public static implicit operator MinMaxCurve(float v) => new MinMaxCurve { constantMin = v, constantMax = v };
        }
    }

    /// <summary>The legacy particle emitter.</summary>
    public class ParticleEmitter : Component
    {
        public bool emit;
        /// <summary>
        /// Emits no particles in this stub, unlike Unity's legacy emitter, which emits count
        /// particles.
        /// </summary>
        public void Emit(int count) { }
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60;
        /// <summary>The first enabled camera tagged MainCamera.</summary>
        public static Camera main => Object.FindObjectsOfType<Camera>().FirstOrDefault(c => c.enabled && c.tag == "MainCamera");
        public Vector3 WorldToViewportPoint(Vector3 p)
        {
            var local = transform.InverseTransformPoint(p);
            float h = (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2) * Math.Max(local.z, 1e-3f);
            return new Vector3(0.5f + local.x / (2 * h * Screen.width / Screen.height), 0.5f + local.y / (2 * h), local.z);
        }
    }

    public class TextMesh : Component
    {
        public string text = "";
        public Color color = Color.white;
    }

    public class GUIText : Behaviour
    {
        public string text = "";
        public int fontSize;
        public Color color = Color.white;
    }

    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

    public class GUIStyleState { public Color textColor; }

    public class GUIStyle
    {
        public TextAnchor alignment;
        public int fontSize;
        public GUIStyleState normal = new GUIStyleState();
    }

    public static class GUI
    {
        public static void Label(Rect position, string text, GUIStyle style) { }
    }

    // ---- physics ----

    public class Rigidbody : Component
    {
    }

    public class Collider : Component
    {
        public bool enabled = true, isTrigger;
        public Rigidbody attachedRigidbody => GetComponentInParent<Rigidbody>();
        /// <summary>
        /// Colliders other than BoxCollider have no shape here, so they never overlap or get hit by
        /// a line cast, unlike Unity's sphere, capsule and mesh colliders.
        /// </summary>
        internal virtual bool Box(out Vector3 min, out Vector3 max) { min = max = Vector3.zero; return false; }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center, size = Vector3.one;

        internal override bool Box(out Vector3 min, out Vector3 max)
        {
            var c = transform.TransformPoint(center);
            var s = transform.lossyScale;
            // The box stays axis-aligned and ignores rotation, unlike Unity, where a box collider
            // turns with its transform.
            var half = new Vector3(Math.Abs(s.x * size.x), Math.Abs(s.y * size.y), Math.Abs(s.z * size.z)) / 2;
            min = c - half;
            max = c + half;
            return true;
        }
    }

    public class Collision
    {
        public Collider collider { get; }
        public Collision(Collider other) { collider = other; }
        public GameObject gameObject => collider.gameObject;
        public Transform transform => collider.transform;
    }

    public struct RaycastHit
    {
        public Collider collider;
        public Vector3 point;
        public float distance;
        public Transform transform => collider?.transform;
    }

    public static class Physics
    {
        static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        static List<Collider> colliders = new List<Collider>();

        /// <summary>Finds the pairs that began to overlap in this step and sends them their messages.</summary>
        internal static void Step(List<Collider> active)
        {
            colliders = active;
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < active.Count; i++)
            {
                if (!active[i].Box(out var amin, out var amax)) continue;
                for (int j = i + 1; j < active.Count; j++)
                {
                    var a = active[i]; var b = active[j];
                    if (a.go == b.go || !b.Box(out var bmin, out var bmax)) continue;
                    if (amax.x < bmin.x || bmax.x < amin.x || amax.y < bmin.y || bmax.y < amin.y || amax.z < bmin.z || bmax.z < amin.z) continue;
                    if (a.attachedRigidbody == null && b.attachedRigidbody == null) continue;
                    now.Add((a, b));
                }
            }
            foreach (var (a, b) in now)
            {
                if (touching.Contains((a, b)) || a.destroyed || b.destroyed) continue;
                // Only Enter messages are sent here; Unity also sends the Stay and Exit messages.
                if (a.isTrigger || b.isTrigger) { Message(a, "OnTriggerEnter", b); Message(b, "OnTriggerEnter", a); }
                else { Message(a, "OnCollisionEnter", new Collision(b)); Message(b, "OnCollisionEnter", new Collision(a)); }
            }
            touching.Clear();
            touching.UnionWith(now);
        }

        static void Message(Collider to, string message, object arg)
        {
            var targets = new List<GameObject> { to.gameObject };
            var body = to.attachedRigidbody;
            if (body != null && body.gameObject != to.gameObject) targets.Add(body.gameObject);
            foreach (var g in targets)
                foreach (var c in g.components.ToArray())
                    if (c is MonoBehaviour && !c.destroyed) Engine.Send(c, message, arg);
        }

        /// <summary>
        /// The default mask of -1 includes the Ignore Raycast layer, unlike Unity's default, and a
        /// segment starting inside a box hits it at its start, unlike Unity, which skips colliders
        /// that contain the origin.
        /// </summary>
        public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hit, int layerMask = -1)
        {
            hit = default;
            var dir = end - start;
            float best = float.MaxValue;
            foreach (var c in Object.FindObjectsOfType<Collider>())
            {
                if (!c.enabled || (layerMask & 1 << c.gameObject.layer) == 0 || !c.Box(out var min, out var max)) continue;
                if (Segment(start, dir, min, max, out float t) && t < best)
                {
                    best = t;
                    hit = new RaycastHit { collider = c, point = start + dir * t, distance = dir.magnitude * t };
                }
            }
            return hit.collider != null;
        }

        public static bool Linecast(Vector3 start, Vector3 end, int layerMask = -1) => Linecast(start, end, out _, layerMask);

        /// <summary>Slab test: where along start + dir * t (0..1) the segment first enters the box.</summary>
        static bool Segment(Vector3 s, Vector3 d, Vector3 min, Vector3 max, out float t)
        {
            float t0 = 0, t1 = 1;
            float[] so = { s.x, s.y, s.z }, dd = { d.x, d.y, d.z }, lo = { min.x, min.y, min.z }, hi = { max.x, max.y, max.z };
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(dd[i]) < 1e-9f) { if (so[i] < lo[i] || so[i] > hi[i]) { t = 0; return false; } continue; }
                float a = (lo[i] - so[i]) / dd[i], b = (hi[i] - so[i]) / dd[i];
                if (a > b) (a, b) = (b, a);
                t0 = Math.Max(t0, a); t1 = Math.Min(t1, b);
                if (t0 > t1) { t = 0; return false; }
            }
            t = t0;
            return true;
        }

    }
}
