/*
 * Stand-in for the Unity engine's object model (not the engine itself): Object, GameObject,
 * Component, Transform/RectTransform, Behaviour and MonoBehaviour with their life-cycle messages
 * (Awake, OnEnable, Start, Update, OnDisable), coroutines and Invoke. The frame loop that drives
 * them lives in EngineHost (Runtime.cs). Nothing is drawn.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        private string _name;
        internal bool destroyed;

        public string name
        {
            get { return this is Component c && c.gameObject != null ? c.gameObject.name : _name; }
            set { if (this is Component c && c.gameObject != null) c.gameObject.name = value; else _name = value; }
        }

        public override string ToString() { return name; }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = ReferenceEquals(a, null) || a.destroyed;
            bool bNull = ReferenceEquals(b, null) || b.destroyed;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public static implicit operator bool(Object o) { return o != null; }

        public override bool Equals(object other) { return other is Object o ? this == o : other == null && this == null; }

        public override int GetHashCode() { return base.GetHashCode(); }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }

        public static void Destroy(Object obj, float t)
        {
            if (obj == null) return;
            if (t > 0f) { EngineHost.Delay(t, () => Destroy(obj, 0f)); return; }
            // Destroying a Transform here removes its whole GameObject, whereas Unity refuses to
            // destroy a Transform and logs an error.
            if (obj is Transform tr) obj = tr.gameObject;
            // A component is removed at once through RemoveComponent, while Unity, as for
            // GameObjects, destroys it only after the current frame's update.
            if (obj is GameObject go) EngineHost.pendingDestroy.Add(go);
            else if (obj is Component c) c.gameObject.RemoveComponent(c);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target is Component c ? c.gameObject : target as GameObject;
            while (go != null && go.transform.parent != null) go = go.transform.parent.gameObject;
            // A child object marks its root as kept here, whereas Unity applies DontDestroyOnLoad
            // only to root objects and warns for a child.
            if (go != null) go.keepOnLoad = true;
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            if (original is GameObject go) return go.Clone(null) as T;
            if (original is Component c) return c.gameObject.Clone(null).GetComponent(c.GetType()) as T;
            throw new NotSupportedException("Instantiate of " + original);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            T copy = Instantiate(original);
            GameObject go = copy as GameObject ?? (copy as Component).gameObject;
            go.transform.position = position;
            go.transform.rotation = rotation;
            return copy;
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (GameObject go in EngineHost.AllObjects())
                if (go.activeInHierarchy)
                {
                    if (go is T g) return g;
                    Component c = go.GetComponent(typeof(T));
                    if (c != null) return c as T;
                }
            return null;
        }
    }

    public class GameObject : Object
    {
        private readonly List<Component> components = new List<Component>();
        private bool _activeSelf = true;
        internal bool keepOnLoad;
        internal bool isAsset;
        public string tag = "Untagged";
        public readonly Transform transform;

        public GameObject() : this("New Game Object") { }

        public GameObject(string name)
        {
            this.name = name;
            // Every GameObject gets a RectTransform, where Unity gives a plain Transform to
            // objects that are not UI.
            transform = new RectTransform();
            transform.gameObject = this;
            components.Add(transform);
            EngineHost.roots.Add(this);
        }

        public GameObject gameObject { get { return this; } }

        public bool activeSelf { get { return _activeSelf; } }

        public bool activeInHierarchy
        {
            get { return !destroyed && !isAsset && _activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            if (_activeSelf == value || destroyed) return;
            bool was = activeInHierarchy;
            _activeSelf = value;
            bool now = activeInHierarchy;
            if (!was && now) EngineHost.Activate(this);
            else if (was && !now) EngineHost.Deactivate(this);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            if (type == typeof(Transform) || type == typeof(RectTransform)) return transform;
            Component c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            if (c is Behaviour b && activeInHierarchy) EngineHost.Wake(b);
            return c;
        }

        internal void RemoveComponent(Component c)
        {
            if (!components.Remove(c)) return;
            if (c is MonoBehaviour mb && mb.awoken && mb.enabled && activeInHierarchy) EngineHost.Send(mb, "OnDisable");
            c.destroyed = true;
            if (c is MonoBehaviour m) EngineHost.Send(m, "OnDestroy");
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

        public Component GetComponent(Type type)
        {
            foreach (Component c in components)
                if (type.IsInstanceOfType(c)) return c;
            return null;
        }

        public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }

        public T[] GetComponentsInChildren<T>()
        {
            List<T> list = new List<T>();
            Collect(this, list);
            return list.ToArray();
        }

        private static void Collect<T>(GameObject go, List<T> list)
        {
            if (!go.activeInHierarchy) return;
            list.AddRange(go.components.OfType<T>());
            foreach (Transform child in go.transform.children) Collect(child.gameObject, list);
        }

        internal IEnumerable<Component> Components { get { return components; } }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            // An undefined tag just gives null here, unlike Unity, which throws for a tag that is
            // not defined.
            foreach (GameObject go in EngineHost.AllObjects())
                if (go.tag == tag && go.activeInHierarchy) return go;
            return null;
        }

        /// <summary>A copy of this object tree and its components (fields copied by value).</summary>
        internal GameObject Clone(Transform parent)
        {
            GameObject copy = new GameObject(name) { tag = tag };
            copy._activeSelf = false;
            copy.transform.CopyFrom(transform);
            foreach (Component c in components)
            {
                if (c is Transform) continue;
                Component cc = (Component)Activator.CreateInstance(c.GetType());
                cc.gameObject = copy;
                // Every instance field, private ones included, is copied by reference, so lists,
                // arrays and references into the copied tree are shared with the original; Unity
                // copies only serialized fields, duplicates serialized collections and points
                // references within the tree at the new copies.
                foreach (FieldInfo f in AllFields(c.GetType())) f.SetValue(cc, f.GetValue(c));
                if (cc is MonoBehaviour m) m.ResetLife();
                copy.components.Add(cc);
            }
            if (parent != null) copy.transform.SetParent(parent);
            foreach (Transform child in transform.children.ToArray()) child.gameObject.Clone(copy.transform);
            copy._activeSelf = _activeSelf;
            if (parent == null && copy.activeInHierarchy) EngineHost.Activate(copy);
            return copy;
        }

        internal static IEnumerable<FieldInfo> AllFields(Type t)
        {
            for (; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(object); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    yield return f;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
    }

    public class Transform : Component, IEnumerable
    {
        internal readonly List<Transform> children = new List<Transform>();
        private Transform _parent;
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Vector3 localEulerAngles;

        public Transform parent { get { return _parent; } set { SetParent(value); } }


        public int childCount { get { return children.Count; } }

        public Vector3 position
        {
            // World position is the parent's position plus the local offset, ignoring the parent's
            // rotation and scale, which Unity applies.
            get { return _parent == null ? localPosition : _parent.position + localPosition; }
            set { localPosition = _parent == null ? value : value - _parent.position; }
        }

        public Quaternion rotation
        {
            // The local Euler angles serve as the world rotation, ignoring every parent's
            // rotation, unlike Unity.
            get { return Quaternion.Euler(localEulerAngles); }
            set { localEulerAngles = value.eulerAngles; }
        }

        public void SetParent(Transform p)
        {
            bool was = gameObject.activeInHierarchy;
            if (_parent != null) _parent.children.Remove(this);
            else EngineHost.roots.Remove(gameObject);
            // The local position is kept, so the world position moves with the new parent; Unity's
            // SetParent and parent setter keep the world position by default.
            _parent = p;
            if (p != null) p.children.Add(this);
            else EngineHost.roots.Add(gameObject);
            bool now = gameObject.activeInHierarchy;
            if (!was && now) EngineHost.Activate(gameObject);
            else if (was && !now) EngineHost.Deactivate(gameObject);
        }

        public Transform GetChild(int index) { return children[index]; }

        public Transform Find(string path)
        {
            Transform t = this;
            foreach (string part in path.Split('/'))
            {
                t = t.children.FirstOrDefault(c => c.gameObject.name == part);
                if (t == null) return null;
            }
            return t;
        }

        public void SetAsLastSibling()
        {
            // A root object keeps its place here, while Unity moves it to the end of the scene's
            // root list.
            if (_parent == null) return;
            _parent.children.Remove(this);
            _parent.children.Add(this);
        }

        public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }

        internal virtual void CopyFrom(Transform t)
        {
            localPosition = t.localPosition;
            localScale = t.localScale;
            localEulerAngles = t.localEulerAngles;
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition;

        internal override void CopyFrom(Transform t)
        {
            base.CopyFrom(t);
            if (t is RectTransform r) anchoredPosition = r.anchoredPosition;
        }
    }

    public class Behaviour : Component
    {
        private bool _enabled = true;
        internal bool awoken;

        public bool enabled
        {
            get { return _enabled; }
            set
            {
                if (_enabled == value) return;
                _enabled = value;
                if (this is MonoBehaviour mb && awoken && gameObject.activeInHierarchy)
                {
                    if (value) EngineHost.Send(mb, "OnEnable");
                    else EngineHost.Send(mb, "OnDisable");
                }
            }
        }

        public bool isActiveAndEnabled { get { return _enabled && gameObject.activeInHierarchy; } }
    }

    public class Coroutine : YieldInstruction
    {
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal readonly string methodName;
        internal float waitUntil = -1f;
        internal bool done;
        internal readonly int startFrame = Time.frameCount;

        internal Coroutine(IEnumerator routine, string methodName)
        {
            this.methodName = methodName;
            stack.Push(routine);
        }

        /// <summary>Runs until the next yield that waits; false once finished.</summary>
        internal bool Step()
        {
            while (!done)
            {
                if (waitUntil >= 0f)
                {
                    if (Time.time + 1e-5f < waitUntil) return true;
                    waitUntil = -1f;
                }
                if (stack.Count == 0) { done = true; break; }
                IEnumerator top = stack.Peek();
                if (!top.MoveNext()) { stack.Pop(); continue; }
                object y = top.Current;
                if (y is WaitForSeconds w) { waitUntil = Time.time + w.seconds; return true; }
                if (y is IEnumerator nested) { stack.Push(nested); continue; }
                if (y is Coroutine other) { stack.Push(WaitFor(other)); return true; }
                if (y is AsyncOperation op) { stack.Push(WaitFor(op)); return true; }
                return true;
            }
            return false;
        }

        private static IEnumerator WaitFor(Coroutine c) { while (!c.done) yield return null; }

        private static IEnumerator WaitFor(AsyncOperation op) { while (!op.isDone) yield return null; }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        internal readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal readonly List<(string method, float at, float rate)> invokes = new List<(string, float, float)>();

        internal void ResetLife()
        {
            awoken = false;
            started = false;
            coroutines.Clear();
            invokes.Clear();
        }

        public static void print(object message) { Debug.Log(message); }

        public Coroutine StartCoroutine(IEnumerator routine) { return StartCoroutine(routine, null); }

        public Coroutine StartCoroutine(string methodName)
        {
            MethodInfo m = EngineHost.FindMethod(GetType(), methodName);
            if (m == null) throw new MissingMethodException(GetType().Name, methodName);
            return StartCoroutine((IEnumerator)m.Invoke(this, null), methodName);
        }

        private Coroutine StartCoroutine(IEnumerator routine, string methodName)
        {
            Coroutine c = new Coroutine(routine, methodName);
            coroutines.Add(c);
            if (!c.Step()) coroutines.Remove(c);
            return c;
        }

        public void StopCoroutine(string methodName)
        {
            foreach (Coroutine c in coroutines.Where(c => c.methodName == methodName).ToList()) { c.done = true; coroutines.Remove(c); }
        }

        public void StopCoroutine(Coroutine routine)
        {
            if (routine == null) return;
            routine.done = true;
            coroutines.Remove(routine);
        }

        public void StopAllCoroutines()
        {
            foreach (Coroutine c in coroutines) c.done = true;
            coroutines.Clear();
        }

        public void Invoke(string methodName, float time) { invokes.Add((methodName, Time.time + time, -1f)); }

        public void InvokeRepeating(string methodName, float time, float repeatRate) { invokes.Add((methodName, Time.time + time, repeatRate)); }

    }
}
