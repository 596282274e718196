// Stand-in for the Unity engine: the player loop. It keeps the live objects, sends the messages in Unity's
// order (Awake, OnEnable, Start, FixedUpdate, Update, LateUpdate, OnDisable, OnDestroy), runs coroutines,
// destroys at the end of the frame and builds scenes and prefabs from the builders the host registers.
// Time is simulated: each frame advances a fixed step scaled by Time.timeScale.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Frame runs one simulated step: clock, pending Starts, FixedUpdate with box physics, Update,
    /// coroutines, LateUpdate, due destroys, then any requested scene load; Build holds back Awake
    /// and OnEnable until a whole scene or clone exists.
    /// </summary>
    public static class Engine
    {
        /// <summary>Seconds of game time one frame lasts at timeScale 1.</summary>
        public const float Step = 0.02f;
        internal const BindingFlags AnyInstance = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Component> live = new List<Component>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<KeyValuePair<Object, float>> toDestroy = new List<KeyValuePair<Object, float>>();
        static readonly Dictionary<string, KeyValuePair<int, Action>> scenes = new Dictionary<string, KeyValuePair<int, Action>>();
        static readonly Dictionary<string, Func<GameObject>> prefabBuilders = new Dictionary<string, Func<GameObject>>();
        static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static List<Component> deferred;
        static int assetMode;
        static string pendingScene;
        static AsyncOperation pendingLoad;

        internal static string activeScene = "";
        internal static int activeSceneIndex;

        /// <summary>Folder Resources reads (src/Resources).</summary>
        public static string ResourcesPath = "Resources";
        /// <summary>Folder for PlayerPrefs and Application.persistentDataPath.</summary>
        public static string DataPath = "data";
        /// <summary>Set by Application.Quit.</summary>
        public static bool QuitRequested;

        public static void RegisterScene(string name, int buildIndex, Action build) => scenes[name] = new KeyValuePair<int, Action>(buildIndex, build);
        public static void RegisterPrefab(string path, Func<GameObject> build) => prefabBuilders[path] = build;

        /// <summary>Destroys everything and starts the clock again, for a new run in the same process.</summary>
        public static void Reset()
        {
            foreach (var g in objects.ToArray()) if (g.t.parentT == null) DestroyNow(g);
            objects.Clear(); live.Clear(); coroutines.Clear(); toDestroy.Clear(); prefabs.Clear();
            pendingScene = null; pendingLoad = null; activeScene = ""; QuitRequested = false;
            Time.Reset(); Input.Reset(); PlayerPrefs.Reload();
        }

        /// <summary>Loads the first scene at once.</summary>
        public static void Start(string scene) => LoadNow(scene);

        public static void Run(float seconds)
        {
            for (int i = (int)Math.Ceiling(seconds / Step); i > 0 && !QuitRequested; i--) Frame();
        }

        public static void Frame()
        {
            Time.Advance();
            RunStarts();
            if (Time.timeScale > 0)
            {
                // FixedUpdate and the physics step run exactly once per frame, and not at all at
                // timeScale 0, unlike Unity, which runs as many fixed steps as fixedDeltaTime fits
                // into the elapsed time.
                Call("FixedUpdate");
                Physics.Step(live.OfType<Collider>().Where(c => c.enabled && c.go.activeInHierarchy).ToList());
            }
            Call("Update");
            RunCoroutines();
            Call("LateUpdate");
            foreach (var d in toDestroy.ToArray())
                if (d.Value <= Time.time) { toDestroy.Remove(d); DestroyNow(d.Key); }
            if (pendingScene != null)
            {
                var name = pendingScene; var op = pendingLoad;
                pendingScene = null; pendingLoad = null;
                LoadNow(name);
                if (op != null) op.isDone = true;
            }
        }

        static void Call(string message)
        {
            foreach (var c in live.ToArray())
                if (c is MonoBehaviour mb && mb.started && !mb.destroyed && mb.isActiveAndEnabled) Send(mb, message);
        }

        static void RunStarts()
        {
            for (bool any = true; any;)
            {
                any = false;
                foreach (var c in live.ToArray())
                    if (c is MonoBehaviour mb && !mb.started && mb.awoken && !mb.destroyed && mb.isActiveAndEnabled)
                    {
                        mb.started = any = true;
                        if (Send(mb, "Start") is IEnumerator routine) mb.StartCoroutine(routine);
                    }
            }
        }

        /// <summary>Calls a message method by name, private ones too, as Unity does; an exception is logged.</summary>
        public static object Send(Component c, string message, params object[] args)
        {
            var type = c.GetType();
            if (!methods.TryGetValue((type, message), out var m))
            {
                for (var t = type; m == null && t != null && t != typeof(Component); t = t.BaseType)
                    m = t.GetMethods(AnyInstance | BindingFlags.DeclaredOnly).FirstOrDefault(x => x.Name == message && x.GetParameters().Length <= args.Length);
                methods[(type, message)] = m;
            }
            if (m == null) return null;
            try { return m.Invoke(c, m.GetParameters().Length == 0 ? null : args); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); return null; }
        }

        internal static void Register(GameObject g)
        {
            if (assetMode > 0) g.isAsset = true;
            else objects.Add(g);
        }

        internal static void Added(Component c)
        {
            if (c.go.isAsset) return;
            live.Add(c);
            if (deferred != null) deferred.Add(c);
            else Awaken(c);
        }

        static void Awaken(Component c)
        {
            if (c.destroyed || !c.go.activeInHierarchy) return;
            if (!c.awoken) { c.awoken = true; Send(c, "Awake"); }
            if (c is Behaviour b && b.enabledFlag && !c.enableSent && !c.destroyed && c.go.activeInHierarchy)
            {
                c.enableSent = true;
                Send(c, "OnEnable");
            }
        }

        static void Disable(Component c)
        {
            if (!c.enableSent) return;
            c.enableSent = false;
            Send(c, "OnDisable");
        }

        static void Subtree(GameObject g, List<Component> into)
        {
            into.AddRange(g.components);
            foreach (var child in g.t.children.ToArray()) if (child.go.activeFlag) Subtree(child.go, into);
        }

        internal static void ActivationChanged(GameObject g, bool active)
        {
            if (g.isAsset) return;
            var list = new List<Component>();
            Subtree(g, list);
            foreach (var c in list)
            {
                if (!active) { Disable(c); StopCoroutines(c as MonoBehaviour, co => true); }
                else if (deferred != null) deferred.Add(c);
                else Awaken(c);
            }
        }

        internal static void EnabledChanged(Behaviour b)
        {
            if (b.go == null || b.go.isAsset || !b.go.activeInHierarchy || !live.Contains(b)) return;
            if (b.enabledFlag) Awaken(b); else Disable(b);
        }

        internal static void Destroy(Object o, float delay)
        {
            if (o != null) toDestroy.Add(new KeyValuePair<Object, float>(o, Time.time + delay));
        }

        internal static void DestroyNow(Object o)
        {
            if (o == null) return;
            if (o is GameObject g)
            {
                foreach (var child in g.t.children.ToArray()) DestroyNow(child.go);
                foreach (var c in g.components.ToArray()) DestroyComponent(c);
                g.destroyed = true;
                objects.Remove(g);
                g.t.parentT?.children.Remove(g.t);
            }
            else if (o is Component c)
            {
                // Destroying a Transform destroys its whole game object here, whereas Unity
                // refuses with an error and leaves it in place.
                if (c is Transform) DestroyNow(c.go);
                else { DestroyComponent(c); c.go.components.Remove(c); }
            }
            else o.destroyed = true;
        }

        static void DestroyComponent(Component c)
        {
            Disable(c);
            if (c.awoken) Send(c, "OnDestroy");
            StopCoroutines(c as MonoBehaviour, co => true);
            c.destroyed = true;
            live.Remove(c);
        }

        internal static void Keep(Object o)
        {
            var g = o as GameObject ?? (o as Component)?.go;
            if (g != null) g.t.root.go.kept = true;
        }

        internal static T[] FindAll<T>() where T : Object
        {
            // Inactive game objects are included here, unlike Unity's FindObjectsOfType, which
            // returns only active ones.
            if (typeof(T) == typeof(GameObject)) return objects.Where(g => !g.destroyed).Cast<T>().ToArray();
            return live.Where(c => c is T && !c.destroyed && c.go.activeInHierarchy).Cast<T>().ToArray();
        }

        // ---- scenes and prefabs ----

        internal static void RequestScene(string name, AsyncOperation op)
        {
            pendingScene = name;
            pendingLoad = op;
        }

        internal static int SceneIndex(string name) => scenes.TryGetValue(name, out var s) ? s.Key : -1;

        static void LoadNow(string name)
        {
            if (!scenes.TryGetValue(name, out var scene))
            {
                Debug.LogError("Scene '" + name + "' couldn't be loaded: no builder is registered for it");
                return;
            }
            foreach (var g in objects.ToArray())
                if (!g.destroyed && g.t.parentT == null && !g.kept) DestroyNow(g);
            activeScene = name;
            activeSceneIndex = scene.Key;
            Build(scene.Value);
        }

        static void Build(Action build)
        {
            var outer = deferred;
            deferred = new List<Component>();
            build();
            var list = deferred;
            deferred = outer;
            if (outer != null) outer.AddRange(list);
            else foreach (var c in list) Awaken(c);
        }

        internal static GameObject Prefab(string path)
        {
            if (prefabs.TryGetValue(path, out var p) && p != null) return p;
            if (!prefabBuilders.TryGetValue(path, out var build)) return null;
            assetMode++;
            try { p = build(); }
            finally { assetMode--; }
            p.name = path.Substring(path.LastIndexOf('/') + 1);
            return prefabs[path] = p;
        }

        // ---- Instantiate ----

        internal static Object Clone(Object original, Vector3? position, Quaternion? rotation, Transform parent)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            var source = original as GameObject ?? ((Component)original).go;
            var map = new Dictionary<Object, Object>();
            GameObject copy = null;
            Build(() =>
            {
                copy = CloneTree(source, map);
                copy.name = source.name + "(Clone)";
                foreach (var pair in map)
                    if (pair.Key is Component from) CopyFields(from, (Component)pair.Value, map);
                if (parent != null) copy.t.SetParent(parent, false);
                if (position.HasValue) copy.t.position = position.Value;
                if (rotation.HasValue) copy.t.rotation = rotation.Value;
            });
            return original is GameObject ? copy : map[original];
        }

        static GameObject CloneTree(GameObject g, Dictionary<Object, Object> map)
        {
            var n = new GameObject(g.name) { layer = g.layer, tag = g.tag, activeFlag = g.activeFlag };
            if (g.t is RectTransform) n.t.ReplaceWith(new RectTransform());
            map[g] = n;
            map[g.t] = n.t;
            n.t.localPosition = g.t.localPosition; n.t.localRotation = g.t.localRotation; n.t.localScale = g.t.localScale;
            foreach (var c in g.components)
            {
                if (c is Transform || c.destroyed) continue;
                var nc = (Component)Activator.CreateInstance(c.GetType(), true);
                nc.go = n;
                n.components.Add(nc);
                map[c] = nc;
                Added(nc);
            }
            foreach (var child in g.t.children)
            {
                var nc = CloneTree(child.go, map);
                nc.t.parentT = n.t;
                n.t.children.Add(nc.t);
            }
            return n;
        }

        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            if (from is Transform) { if (from is RectTransform r) ((RectTransform)to).sizeDelta = r.sizeDelta; return; }
            if (from is Behaviour b) ((Behaviour)to).enabledFlag = b.enabledFlag;
            for (var t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
            {
                bool engine = t.Assembly == typeof(Engine).Assembly;
                foreach (var f in t.GetFields(AnyInstance | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || f.IsNotSerialized) continue;
                    if (!engine && (!(f.IsPublic || f.IsDefined(typeof(SerializeField))) || !Serialized(f.FieldType))) continue;
                    f.SetValue(to, Remap(f.GetValue(from), map));
                }
            }
        }

        static bool Serialized(Type t)
        {
            if (t.IsArray) return Serialized(t.GetElementType());
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Serialized(t.GetGenericArguments()[0]);
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || t.IsValueType || typeof(Object).IsAssignableFrom(t) || t.IsDefined(typeof(SerializableAttribute), false) && !typeof(Delegate).IsAssignableFrom(t);
        }

        static object Remap(object v, Dictionary<Object, Object> map)
        {
            if (v is Object o) return map.TryGetValue(o, out var m) ? m : o;
            if (v is Array a)
            {
                var n = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++) n.SetValue(Remap(a.GetValue(i), map), i);
                return n;
            }
            if (v is IList l && v.GetType().IsGenericType)
            {
                var n = (IList)Activator.CreateInstance(v.GetType());
                foreach (var x in l) n.Add(Remap(x, map));
                return n;
            }
            // Instances of serializable classes, alone or inside lists and arrays, come back as
            // the same reference, so the clone shares them with the original; Unity copies them.
            return v;
        }

        // ---- coroutines ----

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine == null) return null;
            var co = new Coroutine { owner = owner, routine = routine };
            co.stack.Push(routine);
            coroutines.Add(co);
            Advance(co);
            return co;
        }

        static void Advance(Coroutine co)
        {
            while (!co.done)
            {
                if (co.stack.Count == 0) { co.done = true; break; }
                var top = co.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); co.done = true; break; }
                if (!more) { co.stack.Pop(); continue; }
                if (top.Current is IEnumerator nested) { co.stack.Push(nested); continue; }
                co.wait = top.Current;
                co.frame = Time.frameCount;
                if (co.wait is WaitForSeconds w) co.until = Time.time + w.seconds;
                break;
            }
            if (co.done) coroutines.Remove(co);
        }

        static bool Ready(Coroutine co)
        {
            switch (co.wait)
            {
                case WaitForSeconds _: return Time.time >= co.until;
                case Coroutine c: return c.done;
                case AsyncOperation a: return a.isDone;
                case CustomYieldInstruction y: return !y.keepWaiting;
                default: return Time.frameCount > co.frame;
            }
        }

        static void RunCoroutines()
        {
            foreach (var co in coroutines.ToArray())
            {
                if (co.done) continue;
                if (co.owner == null || !co.owner.go.activeInHierarchy) { co.done = true; coroutines.Remove(co); continue; }
                if (Ready(co)) Advance(co);
            }
        }

        internal static void StopCoroutines(MonoBehaviour owner, Func<Coroutine, bool> which)
        {
            if ((object)owner == null) return;
            foreach (var co in coroutines.ToArray())
                if (co.owner == (object)owner && which(co)) { co.done = true; coroutines.Remove(co); }
        }
    }

    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal object wait;
        internal float until;
        internal int frame;
        internal bool done;
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        object IEnumerator.Current => null;
        bool IEnumerator.MoveNext() => keepWaiting;
        void IEnumerator.Reset() { }
    }

    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }
    }

    public static class Time
    {
        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static int frameCount { get; private set; }
        public static float timeScale = 1;

        internal static void Advance()
        {
            frameCount++;
            deltaTime = Engine.Step * timeScale;
            time += deltaTime;
        }

        internal static void Reset()
        {
            time = deltaTime = 0;
            frameCount = 0;
            timeScale = 1;
        }
    }
}
