// Stand-in for Unity's object model (Object, GameObject, Component, Behaviour, MonoBehaviour,
// Transform, RectTransform). A plain stand-in so the scripts run outside Unity, not a rebuild of it.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>Engine bookkeeping that Instantiate does not copy.</summary>
    [System.AttributeUsage(System.AttributeTargets.Field)]
    internal class NoCopyAttribute : System.Attribute { }

    [System.AttributeUsage(System.AttributeTargets.Field)]
    public class HideInInspector : System.Attribute { }

    /// <summary>
    /// This engine ignores this attribute, since there is no edit mode here.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Class)]
    public class ExecuteInEditMode : System.Attribute { }

    public class Object
    {
        internal bool destroyed;
        string objectName = "";

        public virtual string name { get => objectName; set => objectName = value; }

        internal static bool Alive(Object o) => (object)o != null && !o.destroyed;

        // A destroyed object compares equal to null, as in Unity.
        public static bool operator ==(Object a, Object b) => Alive(a) ? ReferenceEquals(a, b) : !Alive(b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => Alive(o);

        public override string ToString() => name + " (" + GetType().Name + ")";

        public static T Instantiate<T>(T original) where T : Object => Engine.Clone(original, null, null, Quaternion.identity);
        public static T Instantiate<T>(T original, Transform parent) where T : Object => Engine.Clone(original, parent, null, Quaternion.identity);
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object => Engine.Clone(original, null, position, rotation);

        public static void Destroy(Object obj, float t = 0f) => Engine.Destroy(obj, t);

        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (var c in Engine.SceneComponents(true))
                if (c is T found) return found;
            return null;
        }

        public static void DontDestroyOnLoad(Object target)
        {
            var go = target as GameObject ?? (target as Component)?.gameObject;
            // Marks the root of the whole hierarchy to keep, unlike Unity, which warns and ignores
            // a non-root object.
            if (go != null) go.transform.Root.gameObject.keep = true;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool asset, keep;
        bool active = true;
        public string tag = "Untagged";
        public int layer;

        public GameObject(string name) : this(name, false) { }

        internal GameObject(string name, bool asset)
        {
            this.name = name;
            this.asset = asset;
            transform = new Transform();
            Attach(transform);
            Engine.objects.Add(this);
        }

        public Transform transform { get; private set; }
        public GameObject gameObject => this;
        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        internal bool InScene => !destroyed && !transform.Root.gameObject.asset;

        internal void Attach(Component c)
        {
            c.owner = this;
            components.Add(c);
        }

        public void SetActive(bool value)
        {
            if (value == active) return;
            var was = activeInHierarchy;
            active = value;
            if (was != activeInHierarchy && InScene && !Engine.building) Engine.Activate(this, value);
        }

        internal void SetActiveRaw(bool value) => active = value;

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(System.Type type)
        {
            if (type == typeof(RectTransform))
            {
                // A UI object's transform is a RectTransform.
                var rect = new RectTransform();
                components[components.IndexOf(transform)] = rect;
                rect.owner = this;
                transform.MoveTo(rect);
                transform = rect;
                return rect;
            }
            var c = (Component)System.Activator.CreateInstance(type, true);
            Attach(c);
            if (!Engine.building && InScene && activeInHierarchy) Engine.Wake(c);
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (var c in components)
                if (c is T found) return found;
            return default;
        }

        public T[] GetComponentsInChildren<T>()
        {
            var list = new List<T>();
            Collect(list);
            return list.ToArray();
        }

        void Collect<T>(List<T> list)
        {
            if (!activeInHierarchy) return;
            foreach (var c in components)
                if (c is T found) list.Add(found);
            foreach (var child in transform.children)
                child.gameObject.Collect(list);
        }

        /// <summary>
        /// Matches the exact name only, so a path with slashes, which Unity resolves through the
        /// hierarchy, finds nothing here.
        /// </summary>
        public static GameObject Find(string name)
        {
            foreach (var go in Engine.objects)
                if (go.name == name && go.InScene && go.activeInHierarchy) return go;
            return null;
        }

        /// <summary>
        /// A tag that is not defined gives null here, unlike Unity, which throws.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag)
        {
            foreach (var go in Engine.objects)
                if (go.tag == tag && go.InScene && go.activeInHierarchy) return go;
            return null;
        }
    }

    public class Component : Object
    {
        internal GameObject owner;
        internal bool awoken, started;

        public GameObject gameObject => owner;
        public Transform transform => owner.transform;
        public string tag { get => owner.tag; set => owner.tag = value; }
        public override string name { get => owner.name; set => owner.name = value; }

        public T GetComponent<T>() => owner.GetComponent<T>();
        public T[] GetComponentsInChildren<T>() => owner.GetComponentsInChildren<T>();

        public T GetComponentInParent<T>()
        {
            for (var t = transform; t != null; t = t.parent)
            {
                var found = t.gameObject.GetComponent<T>();
                if (found != null) return found;
            }
            return default;
        }
    }

    public class Behaviour : Component
    {
        bool on = true;

        public bool enabled
        {
            get => on;
            set
            {
                if (on == value) return;
                on = value;
                if (awoken && owner.InScene && owner.activeInHierarchy)
                    Engine.Send(this, value ? "OnEnable" : "OnDisable");
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal int frameReady;
        internal double timeReady;
        internal double realReady;
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    /// <summary>Waits unscaled time, so it runs out while timeScale is 0.</summary>
    public sealed class WaitForSecondsRealtime
    {
        internal readonly float seconds;
        public WaitForSecondsRealtime(float seconds) { this.seconds = seconds; }
    }

    /// <summary>
    /// World position is the parent's position plus localPosition; parents' rotation and scale
    /// are not applied.
    /// </summary>
    public class Transform : Component
    {
        [NoCopy] Transform parentTransform;
        [NoCopy] internal List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;
        public Quaternion rotation = Quaternion.identity;

        public Vector3 position
        {
            get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
            set => localPosition = parentTransform == null ? value : value - parentTransform.position;
        }

        /// <summary>Setting the parent keeps the world position.</summary>
        public Transform parent
        {
            get => parentTransform;
            set
            {
                var world = position;
                SetParentRaw(value);
                position = world;
            }
        }

        internal void SetParentRaw(Transform value)
        {
            parentTransform?.children.Remove(this);
            parentTransform = value;
            value?.children.Add(this);
        }

        internal Transform Root => parentTransform == null ? this : parentTransform.Root;

        internal void MoveTo(Transform other)
        {
            other.localPosition = localPosition;
            other.localScale = localScale;
            other.rotation = rotation;
            other.children = children;
            foreach (var child in children) child.parentTransform = other;
            if (parentTransform != null)
            {
                parentTransform.children[parentTransform.children.IndexOf(this)] = other;
                other.parentTransform = parentTransform;
            }
        }

        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];
        /// <summary>
        /// A root object gives 0, unlike Unity, which gives its index among the scene's root
        /// objects.
        /// </summary>
        public int GetSiblingIndex() => parentTransform == null ? 0 : parentTransform.children.IndexOf(this);
    }

    public class RectTransform : Transform { }
}
