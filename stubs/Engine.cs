// Stand-in for the game engine's object model and frame loop (UnityEngine: Object, GameObject,
// Component, Behaviour, MonoBehaviour, Transform, Time, scene loading). No rendering, no physics
// simulation, no sound output: the objects keep their state and get their messages as the engine
// sends them. Engine is this stand-in's own face for the start (scene builders, frames, contacts).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    [Flags]
    public enum HideFlags { None = 0, HideInHierarchy = 1, DontSaveInEditor = 4, NotEditable = 8, DontSaveInBuild = 16, DontUnloadUnusedAsset = 32, DontSave = 52, HideAndDontSave = 61 }

    public class Object
    {
        internal bool destroyed;
        string objectName = "";
        public virtual string name { get { return objectName; } set { objectName = value; } }
        public HideFlags hideFlags { get; set; }

        static bool IsNull(Object o) => o is null || o.destroyed;
        public static bool operator ==(Object a, Object b) => IsNull(a) ? IsNull(b) : !IsNull(b) && ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => !IsNull(o);
        public override bool Equals(object other) => other is Object o ? this == o : other is null && IsNull(this);
        public override int GetHashCode() => base.GetHashCode();
        public override string ToString() => name;

        public static void Destroy(Object obj) => Engine.Destroy(obj, 0f);
        public static void Destroy(Object obj, float t) => Engine.Destroy(obj, t);
        public static void DontDestroyOnLoad(Object target) => Engine.Owner(target).transform.root.gameObject.kept = true;
        public static Object FindObjectOfType(Type type) =>
            Engine.Live().Where(g => g.activeInHierarchy).SelectMany(g => g.components).FirstOrDefault(c => type.IsInstanceOfType(c));
        public static T FindObjectOfType<T>() where T : Object => (T)FindObjectOfType(typeof(T));
        public static Object Instantiate(Object original) => Engine.Instantiate(original, null, null);
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Engine.Instantiate(original, position, rotation);
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept, inScene, awoken;
        bool active = true;
        public string tag = "Untagged";

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, true) { }
        internal GameObject(string name, bool addTransform)
        {
            this.name = name;
            if (addTransform) AddComponent<Transform>();
            Engine.Register(this);
        }

        public Transform transform => (Transform)components[0];
        public GameObject gameObject => this;
        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (active == value) return;
            bool was = activeInHierarchy;
            active = value;
            if (was != activeInHierarchy) Engine.ActiveChanged(this, !was);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = this;
            components.Add(c);
            if (awoken && activeInHierarchy) Engine.Wake(c);
            return c;
        }

        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
        public Component GetComponent(Type type) => components.FirstOrDefault(c => !c.destroyed && type.IsInstanceOfType(c));
        public T[] GetComponents<T>() => components.Where(c => !c.destroyed).OfType<T>().ToArray();

        public void SendMessage(string methodName)
        {
            bool found = false;
            foreach (var c in components.ToList())
                if (c is MonoBehaviour && Engine.Method(c.GetType(), methodName, 0) != null) { found = true; Engine.Call(c, methodName); }
            if (!found) Debug.LogError("SendMessage " + methodName + " has no receiver! (" + name + ")");
        }

        /// <summary>
        /// A tag that was never defined finds nothing in this stub: FindGameObjectsWithTag gives an
        /// empty array and this method gives null. Unity instead throws a UnityException for an
        /// undefined tag.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();
        public static GameObject[] FindGameObjectsWithTag(string tag) =>
            Engine.Live().Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
    }

    public class Component : Object
    {
        internal bool awoken, started;
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public Component GetComponent(Type type) => gameObject.GetComponent(type);
        public void SendMessage(string methodName) => gameObject.SendMessage(methodName);
        internal Component Copy() => (Component)MemberwiseClone();
        /// <summary>Called on a fresh copy made by Instantiate, after its references were remapped.</summary>
        internal virtual void Copied() { }
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;
        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                if (isEnabled == value) return;
                isEnabled = value;
                if (awoken && gameObject.activeInHierarchy && this is MonoBehaviour)
                    Engine.Call(this, value ? "OnEnable" : "OnDisable");
            }
        }
        public bool isActiveAndEnabled => isEnabled && gameObject.activeInHierarchy;
    }

    public class MonoBehaviour : Behaviour
    {
        public static void print(object message) => Debug.Log(message);
        public void Invoke(string methodName, float time) => Engine.invokes.Add(new Engine.Pending { owner = this, name = methodName, at = Time.time + time });
        /// <summary>
        /// This stub starts the routine even when the GameObject is inactive, and the routine then
        /// waits until the object is active. Unity instead logs an error and starts nothing.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine, null);
        /// <summary>
        /// In this stub, a missing method or one that returns nothing makes Call give null, so
        /// nothing starts and nothing is logged. Unity instead logs that the coroutine couldn't be
        /// started.
        /// </summary>
        public Coroutine StartCoroutine(string methodName) => Engine.StartCoroutine(this, (IEnumerator)Engine.Call(this, methodName), methodName);
        public void StopCoroutine(string methodName) => Engine.coroutines.RemoveAll(r => r.owner == (object)this && r.name == methodName);
    }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal string name;
        internal object wait;
    }

    public class YieldInstruction { }
    public class WaitForEndOfFrame : YieldInstruction { }
    public class WaitForSeconds : YieldInstruction
    {
        internal float seconds, until = -1;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class AsyncOperation : YieldInstruction
    {
        public float progress { get; internal set; }
        public bool isDone { get; internal set; }
        internal string scene;
    }

    public class Transform : Component, IEnumerable
    {
        public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();
        Transform parentTransform;
        internal List<Transform> children = new List<Transform>();
        Vector3 localPos;
        Quaternion localRot = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public Transform parent { get { return parentTransform; } set { SetParent(value); } }
        /// <summary>
        /// Only the parent changes here, and the local position, rotation and scale are kept, so
        /// the world position shifts with the new parent. Unity's parent setter and one-argument
        /// SetParent keep the world position instead.
        /// </summary>
        public void SetParent(Transform value)
        {
            parentTransform?.children.Remove(this);
            parentTransform = value;
            value?.children.Add(this);
        }
        public Transform root => parentTransform == null ? this : parentTransform.root;
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];
        /// <summary>
        /// This matches one direct child by exact name only, so a path such as "a/b" finds nothing.
        /// Unity's Transform.Find follows such paths.
        /// </summary>
        public Transform FindChild(string childName) => children.FirstOrDefault(c => c.name == childName);

        public Vector3 localPosition { get { return localPos; } set { localPos = value; } }
        public Quaternion localRotation { get { return localRot; } set { localRot = value; } }
        public Vector3 localEulerAngles { get { return localRot.eulerAngles; } set { localRot = Quaternion.Euler(value); } }
        public Vector3 position
        {
            get { return parentTransform == null ? localPos : parentTransform.TransformPoint(localPos); }
            set { localPos = parentTransform == null ? value : parentTransform.InverseTransformPoint(value); }
        }
        public Quaternion rotation
        {
            get { return parentTransform == null ? localRot : parentTransform.rotation * localRot; }
            set { localRot = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
        }
        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }

        public Vector3 TransformPoint(Vector3 p) => position + rotation * Vector3.Scale(lossyScale, p);
        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 v = Quaternion.Inverse(rotation) * (p - position), s = lossyScale;
            return new Vector3(v.x / s.x, v.y / s.y, v.z / s.z);
        }
        Vector3 lossyScale => parentTransform == null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale);

        public void Translate(Vector3 translation) => position += rotation * translation;
        public void Rotate(Vector3 eulers) => localRot = localRot * Quaternion.Euler(eulers);
        public void Rotate(float x, float y, float z) => Rotate(new Vector3(x, y, z));
        public void LookAt(Vector3 worldPosition) => rotation = Quaternion.LookRotation(worldPosition - position);
        public void LookAt(Transform target) => LookAt(target.position);

        internal override void Copied() { children = children.ToList(); }
    }

    public static class Time
    {
        public static float timeScale = 1f;
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
    }

    /// <summary>The stand-in's own controls: scenes, the frame loop, prefabs, contacts, output.</summary>
    public static class Engine
    {
        public const float FrameStep = 0.05f;
        public static TextWriter Out = Console.Out;
        static readonly List<GameObject> all = new List<GameObject>();
        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
        internal static readonly List<Pending> invokes = new List<Pending>();
        internal static readonly List<Pending> destroys = new List<Pending>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static bool building;
        static AsyncOperation loading;
        static float fixedTime;
        internal static string loadedScene = "";
        internal static string guiPress;
        internal static readonly List<string> guiButtons = new List<string>();

        internal class Pending { public Object owner; public string name; public float at; }

        public static void Log(string line) => Out.WriteLine(line);

        public static void RegisterScene(string sceneName, Action builder) => builders[sceneName] = builder;

        /// <summary>Every object in the scene, in creation order (prefabs are not in the scene).</summary>
        public static IEnumerable<GameObject> Live() => all.Where(g => !g.destroyed).ToList();

        internal static void Register(GameObject g)
        {
            g.inScene = true;
            g.awoken = !building;
            all.Add(g);
        }

        /// <summary>Takes a hierarchy out of the scene: it gets no messages and no Find finds it.</summary>
        public static GameObject Prefab(GameObject root)
        {
            foreach (var g in Hierarchy(root)) { g.inScene = false; all.Remove(g); }
            return root;
        }

        static IEnumerable<GameObject> Hierarchy(GameObject root) =>
            new[] { root }.Concat(root.transform.children.ToList().SelectMany(c => Hierarchy(c.gameObject)));

        static IEnumerable<GameObject> ActiveTree(GameObject g) =>
            new[] { g }.Concat(g.transform.children.ToList().Where(c => c.gameObject.activeSelf).SelectMany(c => ActiveTree(c.gameObject)));

        internal static GameObject Owner(Object o) => o as GameObject ?? ((Component)o).gameObject;

        internal static MethodInfo Method(Type type, string name, int argc)
        {
            if (methods.TryGetValue((type, name, argc), out var m)) return m;
            for (var t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == name && x.GetParameters().Length == argc);
            return methods[(type, name, argc)] = m;
        }

        /// <summary>Calls a message on a component if it has it; an exception is logged, as the engine does.</summary>
        public static object Call(Component c, string name, params object[] args)
        {
            var m = Method(c.GetType(), name, args.Length);
            if (m == null) return null;
            try { return m.Invoke(c, args); }
            catch (TargetInvocationException e)
            {
                var inner = e.InnerException;
                Log("Exception: " + inner.GetType().Name + ": " + inner.Message + " (" + c.GetType().Name + "." + name + ")");
                return null;
            }
        }

        internal static void Wake(Component c)
        {
            if (!(c is MonoBehaviour b) || c.destroyed) return;
            if (!b.awoken) { b.awoken = true; Call(b, "Awake"); }
            if (b.enabled && b.gameObject.activeInHierarchy && !b.destroyed) Call(b, "OnEnable");
        }

        static void WakeTree(GameObject g)
        {
            if (!g.inScene || g.destroyed || !g.activeInHierarchy) return;
            g.awoken = true;
            foreach (var c in g.components.ToList()) Wake(c);
            foreach (var child in g.transform.children.ToList()) WakeTree(child.gameObject);
        }

        internal static void ActiveChanged(GameObject g, bool nowActive)
        {
            if (building || !g.inScene) return;
            if (nowActive) { WakeTree(g); return; }
            foreach (var h in ActiveTree(g).Where(h => h.awoken))
            {
                foreach (var c in h.components.ToList())
                    if (c is MonoBehaviour b && b.awoken && b.enabled) Call(b, "OnDisable");
                coroutines.RemoveAll(r => r.owner.gameObject == h);
            }
        }

        public static Object Instantiate(Object original, Vector3? position, Quaternion? rotation)
        {
            var source = Owner(original);
            var map = new Dictionary<Object, Object>();
            var created = new List<GameObject>();
            foreach (var g in Hierarchy(source))
            {
                // The copies keep the source names, while Unity adds "(Clone)" to the new root's
                // name.
                var copy = new GameObject(g.name, false) { tag = g.tag, hideFlags = g.hideFlags };
                copy.SetActive(g.activeSelf);
                map[g] = copy;
                created.Add(copy);
                foreach (var c in g.components)
                {
                    // MemberwiseClone copies every field, private and non-serialized ones
                    // included. Unity's Instantiate carries over only serialized state.
                    var cc = c.Copy();
                    cc.gameObject = copy;
                    cc.awoken = cc.started = false;
                    copy.components.Add(cc);
                    map[c] = cc;
                }
            }
            foreach (var copy in created)
                foreach (var c in copy.components) { Remap(c, map); c.Copied(); }
            var root = (GameObject)map[source];
            root.transform.parent = null;
            if (position.HasValue) root.transform.position = position.Value;
            if (rotation.HasValue) root.transform.rotation = rotation.Value;
            if (!building) WakeTree(root);
            return map[original];
        }

        static void Remap(object o, Dictionary<Object, Object> map)
        {
            for (var t = o.GetType(); t != null && t != typeof(object); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    var v = f.GetValue(o);
                    if (v is Object ov && map.TryGetValue(ov, out var nv)) f.SetValue(o, nv);
                    else if (v is Array a && typeof(Object).IsAssignableFrom(a.GetType().GetElementType()))
                    {
                        var na = (Array)a.Clone();
                        for (int i = 0; i < na.Length; i++)
                            if (na.GetValue(i) is Object e && map.TryGetValue(e, out var ne)) na.SetValue(ne, i);
                        f.SetValue(o, na);
                    }
                    else if (v is List<Transform> list) f.SetValue(o, list.Select(x => map.TryGetValue(x, out var m) ? (Transform)m : x).ToList());
                }
        }

        internal static void Destroy(Object obj, float t)
        {
            if (obj is null) return;
            destroys.Add(new Pending { owner = obj, at = t <= 0 ? -1 : Time.time + t });
        }

        static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            if (obj is GameObject g)
            {
                if (g.activeInHierarchy && g.inScene) ActiveChanged(g, false);
                foreach (var h in Hierarchy(g).Reverse())
                {
                    foreach (var c in h.components.ToList())
                    {
                        if (c is MonoBehaviour b && b.awoken) Call(b, "OnDestroy");
                        c.destroyed = true;
                    }
                    h.destroyed = true;
                    all.Remove(h);
                }
                g.transform.parent = null;
            }
            else if (obj is Component c)
            {
                if (c is MonoBehaviour b && b.awoken)
                {
                    if (b.enabled && b.gameObject.activeInHierarchy) Call(b, "OnDisable");
                    Call(b, "OnDestroy");
                }
                c.destroyed = true;
                c.gameObject.components.Remove(c);
            }
            obj.destroyed = true;
            invokes.RemoveAll(p => p.owner.destroyed);
            coroutines.RemoveAll(r => r.owner.destroyed);
        }

        /// <summary>Swaps scenes now: every root not kept across loads goes, then the builder runs.</summary>
        public static void LoadScene(string sceneName)
        {
            if (!builders.TryGetValue(sceneName, out var builder))
            {
                Debug.LogError("Scene '" + sceneName + "' couldn't be loaded: no builder is registered for it");
                return;
            }
            foreach (var g in Live().Where(g => g.transform.parent == null && !g.kept && (g.hideFlags & HideFlags.DontSave) != HideFlags.DontSave))
                DestroyNow(g);
            loadedScene = sceneName;
            int first = all.Count;
            building = true;
            try { builder(); }
            finally { building = false; }
            foreach (var g in all.Skip(first).Where(g => g.transform.parent == null).ToList()) WakeTree(g);
        }

        /// <summary>The scene swaps at the end of a frame: at once when progress starts at 0.9, else after a few frames.</summary>
        internal static AsyncOperation LoadAsync(string sceneName, float progress)
        {
            loading = new AsyncOperation { scene = sceneName, progress = progress };
            return loading;
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string name)
        {
            var r = new Coroutine { owner = owner, routine = routine, name = name };
            if (routine != null && Step(r)) coroutines.Add(r);
            return r;
        }

        static bool Step(Coroutine r)
        {
            try { if (!r.routine.MoveNext()) return false; }
            catch (Exception e)
            {
                Log("Exception: " + e.GetType().Name + ": " + e.Message + " (coroutine of " + r.owner.GetType().Name + ")");
                return false;
            }
            r.wait = r.routine.Current;
            if (r.wait is WaitForSeconds w) w.until = Time.time + w.seconds;
            return true;
        }

        static bool Ready(Coroutine r, bool endOfFrame)
        {
            switch (r.wait)
            {
                case WaitForEndOfFrame _: return endOfFrame;
                case WaitForSeconds w: return !endOfFrame && Time.time >= w.until;
                case AsyncOperation op: return !endOfFrame && op.isDone;
                case WWW www: www.Wait(); return !endOfFrame;
                default: return !endOfFrame;
            }
        }

        static void RunCoroutines(bool endOfFrame)
        {
            foreach (var r in coroutines.ToList())
            {
                if (!coroutines.Contains(r) || r.owner.destroyed || !r.owner.gameObject.activeInHierarchy || !Ready(r, endOfFrame)) continue;
                if (!Step(r)) coroutines.Remove(r);
            }
        }

        static IEnumerable<MonoBehaviour> Running() =>
            Live().Where(g => g.inScene && g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();

        static void Broadcast(string message)
        {
            foreach (var b in Running())
                if (b.started && b.enabled && !b.destroyed && b.gameObject.activeInHierarchy) Call(b, message);
        }

        static void RunStarts()
        {
            for (int round = 0; round < 10; round++)
            {
                var due = Running().Where(b => b.awoken && !b.started && b.enabled).ToList();
                if (due.Count == 0) return;
                foreach (var b in due)
                {
                    if (b.started || b.destroyed || !b.isActiveAndEnabled) continue;
                    b.started = true;
                    if (Call(b, "Start") is IEnumerator routine) StartCoroutine(b, routine, null);
                }
            }
        }

        /// <summary>One frame: Start, FixedUpdate, Update, invokes and coroutines, LateUpdate, OnGUI, then the end of the frame.</summary>
        public static void Frame()
        {
            RunStarts();
            Time.deltaTime = FrameStep * Time.timeScale;
            Time.time += Time.deltaTime;
            // FixedUpdate uses the same 0.05 step as the frame, not Unity's default fixedDeltaTime
            // of 0.02. At timeScale 1 it runs once per frame, at timeScale 2 twice (0.1
            // accumulated, less 0.05 per run), and at 0.5 every other frame. Unity's deltaTime
            // also follows real frame time rather than this fixed step.
            for (fixedTime += Time.deltaTime; fixedTime >= FrameStep - 1e-6f; fixedTime -= FrameStep) Broadcast("FixedUpdate");
            Broadcast("Update");
            foreach (var p in invokes.Where(p => p.at <= Time.time).OrderBy(p => p.at).ToList())
            {
                var b = (MonoBehaviour)p.owner;
                if (b.destroyed || !b.isActiveAndEnabled) continue;
                invokes.Remove(p);
                if (Method(b.GetType(), p.name, 0) == null) Debug.LogError("Trying to Invoke method: " + b.GetType().Name + "." + p.name + " couldn't be called.");
                else Call(b, p.name);
            }
            RunCoroutines(false);
            Broadcast("LateUpdate");
            guiButtons.Clear();
            Broadcast("OnGUI");
            guiPress = null;
            RunCoroutines(true);
            foreach (var p in destroys.Where(p => p.at <= Time.time).ToList()) { destroys.Remove(p); DestroyNow(p.owner); }
            if (loading != null)
            {
                if (loading.progress < 0.9f) loading.progress = Math.Min(0.9f, loading.progress + 0.3f);
                else
                {
                    var op = loading;
                    loading = null;
                    LoadScene(op.scene);
                    op.progress = 1f;
                    op.isDone = true;
                }
            }
        }

        /// <summary>Presses the button that OnGUI draws with this label during the next frame.</summary>
        public static void PressGUI(string label) => guiPress = label;
        public static IReadOnlyList<string> GUIButtons => guiButtons;

        /// <summary>The physics' contact between two objects, delivered to both as the engine would.</summary>
        public static bool Contact(GameObject a, GameObject b)
        {
            Component ca = (Component)a.GetComponent<Collider>() ?? a.GetComponent<Collider2D>();
            Component cb = (Component)b.GetComponent<Collider>() ?? b.GetComponent<Collider2D>();
            // No Rigidbody is needed for a contact in this stub. In Unity, at least one of the two
            // objects must have one before collision or trigger messages are sent.
            if (ca == null || cb == null || !ColliderEnabled(ca) || !ColliderEnabled(cb)) return false;
            bool trigger = IsTrigger(ca) || IsTrigger(cb);
            // Here a 2D collider meeting a 3D one is handled as a 3D contact, while in Unity 2D
            // and 3D physics never touch. Two 2D colliders that are not triggers give no message
            // here, where Unity would send OnCollisionEnter2D.
            if (ca is Collider2D && cb is Collider2D)
            {
                if (!trigger) return false;
                Send(a, "OnTriggerEnter2D", cb);
                Send(b, "OnTriggerEnter2D", ca);
            }
            else if (trigger)
            {
                Send(a, "OnTriggerEnter", cb);
                Send(b, "OnTriggerEnter", ca);
            }
            else
            {
                Send(a, "OnCollisionEnter", new Collision(b));
                Send(b, "OnCollisionEnter", new Collision(a));
            }
            return true;
        }

        static bool ColliderEnabled(Component c) => c is Collider c3 ? c3.enabled : ((Collider2D)c).enabled;
        static bool IsTrigger(Component c) => c is Collider c3 ? c3.isTrigger : ((Collider2D)c).isTrigger;

        /// <summary>
        /// Only enabled behaviours get the message, and only a method taking exactly one argument
        /// is found. Unity also sends contact messages to disabled behaviours and accepts a
        /// receiver declared without the parameter.
        /// </summary>
        static void Send(GameObject g, string message, object arg)
        {
            foreach (var c in g.components.ToList())
                if (c is MonoBehaviour b && b.isActiveAndEnabled && !b.destroyed) Call(b, message, arg);
        }
    }
}
