// Stand-in for the Unity engine (not Unity's code): Object, GameObject, Component and Transform,
// with a real parent-child tree. Transform.Find makes a missing child, and GetComponent<T> adds a
// missing T: that is how the objects a scene file held come into being here.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Unlike Unity, the rotation passed in is ignored, and each copied component is a new instance
    /// of its type, so field values set on the original are not carried over; only names, local
    /// positions, scales and the child tree are copied.
    /// </summary>
    public class Object
    {
        internal bool isDestroyed;
        private string objectName;
        public virtual string name { get { return objectName; } set { objectName = value; } }

        // Unity's "== null" is also true for a destroyed object.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = ReferenceEquals(a, null) || a.isDestroyed;
            bool bNull = ReferenceEquals(b, null) || b.isDestroyed;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return o != null; }

        public static void Destroy(Object obj) { if (!ReferenceEquals(obj, null)) PlayerLoop.ScheduleDestroy(obj); }
        public static void Destroy(Object obj, float t) { if (!ReferenceEquals(obj, null)) PlayerLoop.ScheduleDestroy(obj, t); }

        public static T Instantiate<T>(T original) where T : Object
        {
            return Instantiate(original, Vector3.zero, Quaternion.identity);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject source = original as GameObject ?? ((Component)(object)original).gameObject;
            GameObject clone = GameObject.CloneTree(source, null);
            clone.name = source.name + "(Clone)";
            clone.transform.position = position;
            clone.SetActive(source.activeSelf);
            if (original is GameObject) return (T)(object)clone;
            return (T)(object)clone.GetComponent(original.GetType());
        }
    }

    public class HideInInspector : Attribute { }
    public class AddComponentMenu : Attribute { public AddComponentMenu(string menu) { } }
    public class ExecuteInEditMode : Attribute { }
    /// <summary>
    /// RequireComponent does nothing in this stub, whereas in Unity adding a component marked with
    /// it also adds the required type.
    /// </summary>
    public class RequireComponent : Attribute { public RequireComponent(Type t) { } }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool isAsset;
        private bool active = true;
        private readonly Transform mTransform;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name)
        {
            this.name = name;
            mTransform = new Transform();
            mTransform.owner = this;
            components.Add(mTransform);
            PlayerLoop.roots.Add(this);
        }

        public Transform transform { get { return mTransform; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy
        {
            get
            {
                if (isDestroyed || !active) return false;
                Transform p = mTransform.parent;
                if (p == null) return !isAsset;
                return p.gameObject.activeInHierarchy;
            }
        }

        public void SetActive(bool value)
        {
            if (active == value) return;
            bool was = activeInHierarchy;
            active = value;
            bool now = activeInHierarchy;
            if (!was && now) PlayerLoop.Activated(this);
            if (was && !now) PlayerLoop.Deactivated(this);
        }

        public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

        // A component that the object lacks is added, as the scene had it there.
        public Component GetComponent(Type type)
        {
            foreach (Component c in components)
                if (type.IsInstanceOfType(c)) return c;
            if (type.IsAbstract) return null;
            return AddComponent(type);
        }

        // Looks without adding, as the player's renderer does.
        public bool TryGetComponent<T>(out T component) where T : Component
        {
            component = FindComponent<T>();
            return component != null;
        }

        internal T FindComponent<T>() where T : Component
        {
            foreach (Component c in components)
                if (c is T) return (T)c;
            return null;
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type, true);
            c.owner = this;
            components.Add(c);
            PlayerLoop.Added(c);
            return c;
        }

        /// <summary>
        /// Only objects with no parent are searched, so a named child is never found here, whereas
        /// Unity's GameObject.Find looks at every active object.
        /// </summary>
        public static GameObject Find(string name)
        {
            foreach (GameObject g in PlayerLoop.roots.ToArray())
                if (g.name == name && g.activeInHierarchy) return g;
            return null;
        }

        internal static GameObject CloneTree(GameObject source, Transform parent)
        {
            GameObject copy = new GameObject(source.name);
            copy.active = parent == null ? false : source.active;
            if (parent != null) copy.transform.SetParentLocal(parent);
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.localScale = source.transform.localScale;
            foreach (Transform child in source.transform.children.ToArray())
                CloneTree(child.gameObject, copy.transform);
            foreach (Component c in source.components)
                if (!(c is Transform)) copy.AddComponent(c.GetType());
            return copy;
        }
    }

    public class Component : Object
    {
        internal GameObject owner;
        public GameObject gameObject { get { return owner; } }
        public Transform transform { get { return owner.transform; } }
        public override string name { get { return owner.name; } set { owner.name = value; } }
        public T GetComponent<T>() where T : Component { return owner.GetComponent<T>(); }
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        private Transform mParent;
        private Vector3 local;
        private Vector3 scale = Vector3.one;
        private static int made;

        public Vector3 localScale { get { return scale; } set { scale = value; } }
        public Vector3 lossyScale
        {
            get { return mParent == null ? scale : Vector3.Scale(mParent.lossyScale, scale); }
        }
        public Vector3 localPosition { get { return local; } set { local = value; } }
        public Vector3 position
        {
            // The parent's rotation plays no part here, unlike Unity, where the world position
            // also turns with the parent's rotation.
            get { return mParent == null ? local : mParent.position + Vector3.Scale(local, mParent.lossyScale); }
            set
            {
                if (mParent == null) { local = value; return; }
                Vector3 s = mParent.lossyScale;
                Vector3 d = value - mParent.position;
                local = new Vector3(s.x == 0 ? 0 : d.x / s.x, s.y == 0 ? 0 : d.y / s.y, s.z == 0 ? 0 : d.z / s.z);
            }
        }
        public Vector3 localEulerAngles { get; set; }

        // Setting the parent keeps the world position, as in Unity.
        public Transform parent
        {
            get { return mParent; }
            set
            {
                Vector3 world = position;
                bool was = gameObject.activeInHierarchy;
                SetParentLocal(value);
                position = world;
                bool now = gameObject.activeInHierarchy;
                if (!was && now) PlayerLoop.Activated(gameObject);
                if (was && !now) PlayerLoop.Deactivated(gameObject);
            }
        }

        internal void SetParentLocal(Transform value)
        {
            if (mParent != null) mParent.children.Remove(this);
            else PlayerLoop.roots.Remove(gameObject);
            mParent = value;
            if (mParent != null) mParent.children.Add(this);
            else PlayerLoop.roots.Add(gameObject);
        }

        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }

        // Finds "a/b/c" below this transform. A missing step is made, as the scene held it, each
        // with a place of its own so that buttons differ in position; clones are never made here.
        public Transform Find(string path)
        {
            Transform at = this;
            foreach (string step in path.Split('/'))
            {
                Transform next = null;
                foreach (Transform c in at.children)
                    if (c.gameObject.name == step && !c.isDestroyed) { next = c; break; }
                if (next == null)
                {
                    if (step.EndsWith("(Clone)")) return null;
                    GameObject made = new GameObject(step);
                    made.transform.SetParentLocal(at);
                    made.transform.localPosition = NextPlace();
                    if (made.activeInHierarchy) PlayerLoop.Activated(made);
                    next = made.transform;
                }
                at = next;
            }
            return at;
        }

        internal static Vector3 NextPlace()
        {
            made++;
            // Whole numbers, so that a world position set and read back stays exact.
            return new Vector3((made * 7919) % 10007, (made * 104729) % 10009, 0);
        }
    }
}
