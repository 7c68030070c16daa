// A plain stand-in for UnityEngine.GameObject, written from the callers in src/Transporter: a named, layered,
// activatable node holding a Transform and components. AddComponent runs Awake when the object is active in the
// hierarchy; SetActive(true) runs Awake on the components that have not had it.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Each component is kept in m_components. Attach binds it to this object and registers any
    /// MonoBehaviour with Engine. The lookups walk the Transform tree through m_parent and
    /// m_children and skip destroyed components.
    /// </summary>
    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_components = new List<Component>();
        internal bool m_activeSelf = true;
        private readonly Transform m_transform;

        public GameObject(string name)
        {
            this.name = name;
            m_transform = new Transform();
            Attach(m_transform);
        }

        public Transform transform => m_transform;

        public int layer { get; set; }

        public bool activeSelf => m_activeSelf;

        public bool activeInHierarchy
        {
            get
            {
                for (Transform t = m_transform; (object)t != null; t = t.m_parent)
                {
                    if (!t.m_gameObject.m_activeSelf) return false;
                }
                return true;
            }
        }

        public void SetActive(bool value)
        {
            if (m_activeSelf == value) return;
            m_activeSelf = value;
            // Only Awake runs here. Unity would also send OnEnable here, and OnDisable when
            // SetActive(false) turns an active object off.
            if (value && activeInHierarchy) Engine.Activate(this);
        }

        internal void Attach(Component c)
        {
            c.m_gameObject = this;
            m_components.Add(c);
            MonoBehaviour b = c as MonoBehaviour;
            if (b != null) Engine.Register(b);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type componentType)
        {
            Component c = (Component)Activator.CreateInstance(componentType, true);
            Attach(c);
            MonoBehaviour b = c as MonoBehaviour;
            if (b != null && activeInHierarchy) Engine.Awake(b);
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in m_components)
            {
                if (c is T && !c.m_destroyed) return (T)(object)c;
            }
            return default(T);
        }

        public T GetComponentInChildren<T>(bool includeInactive = false)
        {
            T[] all = GetComponentsInChildren<T>(includeInactive);
            return all.Length > 0 ? all[0] : default(T);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            List<T> found = new List<T>();
            Collect(this, includeInactive, found);
            return found.ToArray();
        }

        private static void Collect<T>(GameObject go, bool includeInactive, List<T> found)
        {
            if (!includeInactive && !go.activeInHierarchy) return;
            foreach (Component c in go.m_components)
            {
                if (c is T && !c.m_destroyed) found.Add((T)(object)c);
            }
            foreach (Transform child in go.m_transform.m_children.ToArray())
            {
                Collect(child.m_gameObject, includeInactive, found);
            }
        }

        internal T GetComponentInParent<T>(bool includeInactive)
        {
            for (Transform t = m_transform; (object)t != null; t = t.m_parent)
            {
                if (!includeInactive && !t.m_gameObject.activeInHierarchy) continue;
                T c = t.m_gameObject.GetComponent<T>();
                if (c != null) return c;
            }
            return default(T);
        }

        public static GameObject CreatePrimitive(PrimitiveType type)
        {
            GameObject go = new GameObject(type.ToString());
            // The MeshFilter gets only a new Mesh named after the type, where Unity assigns its
            // built-in sphere mesh.
            go.AddComponent<MeshFilter>().sharedMesh = new Mesh { name = type.ToString() };
            go.AddComponent<MeshRenderer>();
            go.AddComponent<SphereCollider>();
            return go;
        }
    }

    public enum PrimitiveType
    {
        Sphere = 0
    }
}
