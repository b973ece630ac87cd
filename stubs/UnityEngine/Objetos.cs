// Stand-in for Unity (UnityEngine): objects, game objects, components and transforms. Unity is not
// rebuilt here: this keeps the object lifetime, hierarchy and component rules the game relies on.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        [NonSerialized] string m_name;
        [NonSerialized] internal bool destroyed;

        public virtual string name { get { return m_name; } set { m_name = value; } }

        static bool Alive(Object o) { return (object)o != null && !o.destroyed; }
        // As in Unity, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b) { return Alive(a) && Alive(b) ? ReferenceEquals(a, b) : Alive(a) == Alive(b); }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return Alive(o); }
        public override bool Equals(object o) { return o is Object u && this == u; }
        public override int GetHashCode() { return base.GetHashCode(); }

        public static T[] FindObjectsOfType<T>(bool includeInactive = false) where T : Component
        {
            return Host.objects.Where(g => includeInactive || g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToArray();
        }

        /// <summary>Destruction happens at the end of the frame, as in Unity.</summary>
        public static void Destroy(Object o)
        {
            if (Alive(o) && !Host.toDestroy.Contains(o)) Host.toDestroy.Add(o);
        }

        /// <summary>Copies a game object with its children and components; references inside the copy
        /// point at the copies.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject go = original as GameObject ?? ((Component)original).gameObject;
            var map = new Dictionary<Object, Object>();
            GameObject copy = Copy(go, null, map);
            copy.name = go.name + "(Clone)";
            foreach (var pair in map.Where(p => p.Key is Component && !(p.Key is Transform)))
            {
                for (Type t = pair.Key.GetType(); t != typeof(Component); t = t.BaseType)
                {
                    // Every instance field not marked NonSerialized is copied, including private
                    // ones without SerializeField, and a list or other non-Object reference is
                    // shared with the original; Unity copies only serialized fields and gives the
                    // clone its own lists and arrays.
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (f.IsDefined(typeof(NonSerializedAttribute))) continue;
                        object v = f.GetValue(pair.Key);
                        if (v is Object o && o != null && map.TryGetValue(o, out Object c)) v = c;
                        f.SetValue(pair.Value, v);
                    }
                }
            }
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            Host.Say($"{copy.name} placed at {position}");
            Host.Wake(copy);
            return original is GameObject ? copy : map[original];
        }

        static GameObject Copy(GameObject go, Transform parent, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(go.name) { tag = go.tag };
            copy.SetActiveSilently(go.activeSelf);
            map[go] = copy;
            map[go.transform] = copy.transform;
            copy.transform.SetParent(parent);
            copy.transform.localPosition = go.transform.localPosition;
            copy.transform.rotation = go.transform.rotation;
            copy.transform.eulerAngles = go.transform.eulerAngles;
            foreach (Component c in go.components.Where(c => !(c is Transform)))
            {
                map[c] = copy.AddComponent(c.GetType(), false);
            }
            foreach (Transform child in go.transform.children)
            {
                Copy(child.gameObject, copy.transform, map);
            }
            return copy;
        }
    }

    public sealed class GameObject : Object
    {
        [NonSerialized] internal List<Component> components = new List<Component>();
        [NonSerialized] bool m_active = true;
        [NonSerialized] internal bool prefab;
        public string tag = "Untagged";
        public Transform transform { get; private set; }
        public GameObject gameObject { get { return this; } }

        public GameObject(string name)
        {
            this.name = name;
            transform = (Transform)AddComponent(typeof(Transform), false);
            Host.objects.Add(this);
        }

        public bool activeSelf { get { return m_active; } }
        public bool activeInHierarchy { get { return m_active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

        public void SetActive(bool value)
        {
            if (m_active == value) return;
            m_active = value;
            // Showing an object runs only Awake, and hiding it runs nothing; Unity also calls
            // OnEnable and OnDisable on its behaviours, which this stub never does.
            if (!prefab) Host.Say($"{name} {(value ? "shown" : "hidden")}");
            if (value) Host.Wake(this);
        }

        internal void SetActiveSilently(bool value) { m_active = value; }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type) { return AddComponent(type, true); }

        internal Component AddComponent(Type type, bool wake)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            c.m_gameObject = this;
            components.Add(c);
            if (wake && !Host.building && c is MonoBehaviour m && activeInHierarchy) Host.Wake(m);
            return c;
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
        public Component GetComponent(string type) { return components.FirstOrDefault(c => c.GetType().Name == type); }
        public T GetComponentInChildren<T>() { return GetComponentsInChildren<T>(false).FirstOrDefault(); }
        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            var found = new List<T>();
            Collect(found, includeInactive);
            return found.ToArray();
        }

        void Collect<T>(List<T> found, bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy) return;
            found.AddRange(components.OfType<T>());
            foreach (Transform child in transform.children) child.gameObject.Collect(found, includeInactive);
        }

        public static GameObject FindGameObjectWithTag(string tag) { return FindGameObjectsWithTag(tag).FirstOrDefault(); }
        public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }
        /// <summary>
        /// A tag that no object carries gives an empty array here, while Unity throws for a tag
        /// that is not defined in its tag list.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Host.objects.Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
        }
    }

    public class Component : Object
    {
        [NonSerialized] internal GameObject m_gameObject;
        public GameObject gameObject { get { return m_gameObject; } }
        public Transform transform { get { return m_gameObject.transform; } }
        public string tag { get { return m_gameObject.tag; } set { m_gameObject.tag = value; } }
        public override string name { get { return m_gameObject.name; } set { m_gameObject.name = value; } }
        public T GetComponent<T>() { return m_gameObject.GetComponent<T>(); }
        public T GetComponentInChildren<T>() { return m_gameObject.GetComponentInChildren<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return m_gameObject.GetComponentsInChildren<T>(includeInactive); }
        // A line for the console, for what a player would see or hear change.
        internal void Say(string line) { if (!m_gameObject.prefab && !Host.building) Host.Say(line); }
    }

    /// <summary>Plain transform: a child's world position follows its parent's; rotation is kept but
    /// does not move children.</summary>
    public class Transform : Component
    {
        [NonSerialized] Transform m_parent;
        [NonSerialized] internal List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Quaternion rotation = Quaternion.identity;
        // Sum of the turns given by Rotate, in degrees about each axis.
        public Vector3 eulerAngles;

        public Vector3 position
        {
            get { return m_parent == null ? localPosition : m_parent.position + localPosition; }
            set { localPosition = m_parent == null ? value : value - m_parent.position; }
        }

        public Transform parent { get { return m_parent; } set { Vector3 p = position; SetParent(value); position = p; } }

        internal void SetParent(Transform value)
        {
            m_parent?.children.Remove(this);
            m_parent = value;
            m_parent?.children.Add(this);
        }

        public void Rotate(Vector3 axis, float angle)
        {
            // Degrees are summed without wrapping and rotation is left unchanged, so a turn of -15
            // reads as -15; Unity keeps rotation in step and reports eulerAngles between 0 and
            // 360.
            eulerAngles += axis * angle;
            Say($"{name} turns {angle:0.#} degrees");
        }
    }

    public class Behaviour : Component
    {
        bool m_enabled = true;
        public bool enabled
        {
            get { return m_enabled; }
            set { if (m_enabled != value) { m_enabled = value; OnEnabledChanged(); } }
        }
        internal virtual void OnEnabledChanged() { }
    }

    public class MonoBehaviour : Behaviour
    {
        [NonSerialized] internal bool awoken, started;

        public Coroutine StartCoroutine(System.Collections.IEnumerator routine)
        {
            var c = new Coroutine(routine, this);
            Host.coroutines.Add(c);
            c.Step();
            return c;
        }
    }

    public sealed class Coroutine
    {
        readonly System.Collections.IEnumerator m_routine;
        internal readonly MonoBehaviour owner;
        object m_waitFor;
        float m_until;
        internal int lastFrame;
        internal bool done;

        internal Coroutine(System.Collections.IEnumerator routine, MonoBehaviour owner) { m_routine = routine; this.owner = owner; }

        internal bool Ready
        {
            get { return m_waitFor is Coroutine c ? c.done : m_waitFor is WaitForSeconds ? Time.time >= m_until : true; }
        }

        internal void Step()
        {
            lastFrame = Host.frame;
            if (!m_routine.MoveNext()) { done = true; return; }
            m_waitFor = m_routine.Current;
            if (m_waitFor is WaitForSeconds w) m_until = Time.time + w.seconds;
        }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class Debug
    {
        public static void Log(object message) { Host.Say(message?.ToString()); }
    }
}
