// A plain stand-in for UnityEngine.Object, written from the callers in src/Transporter: the base of every engine
// object, with Unity's null semantics (a destroyed object compares equal to null), Instantiate as a deep copy of a
// GameObject tree and Destroy (immediate here; Unity waits for the end of the frame).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Every object constructed joins a shared, locked list that FindAll scans, and destroying an
    /// object flags it and removes it from that list, so the equality operators then treat it as
    /// null. Instantiate first rebuilds the GameObject tree, recording each original-to-copy pair
    /// in a map. It then copies serialized fields through that map, so references that stay inside
    /// the tree land on the clones.
    /// </summary>
    public class Object
    {
        private static readonly List<Object> s_all = new List<Object>();

        private string m_name = "";
        internal bool m_destroyed;

        protected Object()
        {
            lock (s_all) s_all.Add(this);
        }

        public string name
        {
            get { Component c = this as Component; return c != null && (object)c.m_gameObject != null ? c.m_gameObject.name : m_name; }
            set { Component c = this as Component; if (c != null && (object)c.m_gameObject != null) c.m_gameObject.name = value; else m_name = value; }
        }

        private static bool IsNull(Object o)
        {
            return (object)o == null || o.m_destroyed;
        }

        public static bool operator ==(Object x, Object y)
        {
            bool xn = IsNull(x), yn = IsNull(y);
            if (xn || yn) return xn && yn;
            return ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y)
        {
            return !(x == y);
        }

        public override bool Equals(object other)
        {
            if (other == null) return IsNull(this);
            return ReferenceEquals(this, other);
        }

        public override int GetHashCode()
        {
            return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
        }

        // ---------- Destroy ----------

        public static void Destroy(Object obj)
        {
            if (IsNull(obj)) return;
            GameObject go = obj as GameObject;
            if (go != null)
            {
                DestroyGameObject(go);
                return;
            }
            Component c = obj as Component;
            if (c != null)
            {
                // Unity refuses to destroy a Transform on its own.
                if (c is Transform) return;
                c.m_gameObject.m_components.Remove(c);
                DestroyComponent(c);
                return;
            }
            MarkDestroyed(obj);
        }

        private static void DestroyGameObject(GameObject go)
        {
            if (go.m_destroyed) return;
            Transform t = go.transform;
            foreach (Transform child in t.m_children.ToArray())
            {
                DestroyGameObject(child.gameObject);
            }
            foreach (Component c in go.m_components.ToArray())
            {
                DestroyComponent(c);
            }
            if ((object)t.m_parent != null)
            {
                t.m_parent.m_children.Remove(t);
                t.m_parent = null;
            }
            MarkDestroyed(go);
        }

        private static void DestroyComponent(Component c)
        {
            if (c.m_destroyed) return;
            MonoBehaviour b = c as MonoBehaviour;
            if (b != null)
            {
                if (b.m_awoken) Engine.SendMessage(b, "OnDestroy");
                Engine.Unregister(b);
            }
            MarkDestroyed(c);
        }

        private static void MarkDestroyed(Object obj)
        {
            obj.m_destroyed = true;
            lock (s_all) s_all.Remove(obj);
        }

        // ---------- Queries ----------

        internal static T[] FindAll<T>() where T : Object
        {
            List<T> found = new List<T>();
            lock (s_all)
            {
                foreach (Object o in s_all)
                {
                    T t = o as T;
                    if (t != null) found.Add(t);
                }
            }
            return found.ToArray();
        }

        // ---------- Instantiate ----------

        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object
        {
            Transform src = TransformOf(original);
            if (worldPositionStays) return Clone(original, parent, src.position, src.rotation, true);
            return Clone(original, parent, src.localPosition, src.localRotation, false);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return Clone(original, null, position, rotation, true);
        }

        private static Transform TransformOf(Object original)
        {
            GameObject go = original as GameObject;
            if (go != null) return go.transform;
            Component c = original as Component;
            if (c != null) return c.transform;
            // Unity can instantiate any Object, such as a Material or a Mesh, but this stub throws
            // for anything that is neither a GameObject nor a component.
            throw new ArgumentException("Instantiate: only GameObjects and components can be cloned by this stand-in.");
        }

        private static T Clone<T>(T original, Transform parent, Vector3 pos, Quaternion rot, bool world) where T : Object
        {
            if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject srcRoot = original as GameObject ?? ((Component)(Object)original).gameObject;

            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            List<KeyValuePair<Component, Component>> pairs = new List<KeyValuePair<Component, Component>>();
            GameObject root = CloneTree(srcRoot, map, pairs);
            root.name = srcRoot.name + "(Clone)";
            foreach (KeyValuePair<Component, Component> p in pairs)
            {
                CopySerializedFields(p.Key, p.Value, map);
            }

            Transform rt = root.transform;
            rt.m_localScale = srcRoot.transform.m_localScale;
            if ((object)parent != null)
            {
                rt.m_parent = parent;
                parent.m_children.Add(rt);
            }
            if (world)
            {
                rt.position = pos;
                rt.rotation = rot;
            }
            else
            {
                rt.m_localPosition = pos;
                rt.m_localRotation = rot;
            }

            if (root.activeInHierarchy) Engine.Activate(root);

            if (original is GameObject) return (T)(Object)root;
            return (T)map[original];
        }

        private static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map, List<KeyValuePair<Component, Component>> pairs)
        {
            GameObject copy = new GameObject(src.name);
            copy.m_activeSelf = src.m_activeSelf;
            copy.layer = src.layer;
            map[src] = copy;
            Transform st = src.transform, ct = copy.transform;
            map[st] = ct;
            ct.m_localPosition = st.m_localPosition;
            ct.m_localRotation = st.m_localRotation;
            ct.m_localScale = st.m_localScale;
            foreach (Component c in src.m_components)
            {
                if (c is Transform) continue;
                Component cc = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.Attach(cc);
                map[c] = cc;
                pairs.Add(new KeyValuePair<Component, Component>(c, cc));
            }
            foreach (Transform child in st.m_children)
            {
                GameObject cchild = CloneTree(child.gameObject, map, pairs);
                cchild.transform.m_parent = ct;
                ct.m_children.Add(cchild.transform);
            }
            return copy;
        }

        // Copies what Unity would serialize: public fields and [SerializeField] ones, not readonly, not [NonSerialized].
        // References to objects inside the cloned tree are pointed at their copies; arrays and lists are copied.
        private static void CopySerializedFields(Component src, Component dst, Dictionary<Object, Object> map)
        {
            for (Type t = src.GetType(); t != null && t != typeof(Component) && t != typeof(Object); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || f.IsNotSerialized) continue;
                    if (!f.IsPublic && f.GetCustomAttributes(typeof(SerializeField), true).Length == 0) continue;
                    f.SetValue(dst, Remap(f.GetValue(src), map));
                }
            }
        }

        private static object Remap(object value, Dictionary<Object, Object> map)
        {
            Object o = value as Object;
            if ((object)o != null)
            {
                Object mapped;
                return map.TryGetValue(o, out mapped) ? mapped : o;
            }
            Array arr = value as Array;
            if (arr != null)
            {
                Array copy = (Array)arr.Clone();
                for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(arr.GetValue(i), map), i);
                return copy;
            }
            IList list = value as IList;
            if (list != null && value.GetType().IsGenericType && value.GetType().GetGenericTypeDefinition() == typeof(List<>))
            {
                IList copy = (IList)Activator.CreateInstance(value.GetType());
                foreach (object item in list) copy.Add(Remap(item, map));
                return copy;
            }
            // Any other value is passed through as is, so a field holding a plain class instance
            // or a Dictionary ends up shared by the original and the copy. Unity instead gives
            // each clone its own copy of a serializable class and leaves fields of types it cannot
            // serialize at their initial values.
            return value;
        }
    }

    /// <summary>Marks a non-public field that Instantiate copies, as Unity's serializer would.</summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }
}
