// Stand-in for UnityEngine.Object: base of every engine object; "== null" after Destroy, Instantiate as deep copy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        static int s_NextId = 1;
        int m_Id = s_NextId++;
        string m_Name = "";
        internal bool m_Destroyed;

        public string name
        {
            get { return GetObjectName(); }
            set { SetObjectName(value); }
        }

        internal virtual string GetObjectName() { return m_Name; }
        internal virtual void SetObjectName(string value) { m_Name = value ?? ""; }

        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.m_Destroyed; }

        public static implicit operator bool(Object o) { return !IsNull(o); }
        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object other)
        {
            Object o = other as Object;
            if (other != null && ReferenceEquals(o, null)) return false;
            return this == o;
        }
        public override int GetHashCode() { return m_Id; }
        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        internal Object CopyAsset()
        {
            Object o = (Object)MemberwiseClone();
            o.m_Id = s_NextId++;
            o.m_Destroyed = false;
            return o;
        }

        // ---- copying ----
        public static Object Instantiate(Object original)
        {
            return Cloner.Clone(original, false, new Vector3(), Quaternion.identity);
        }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            return Cloner.Clone(original, true, position, rotation);
        }

        // ---- destroying ----
        public static void Destroy(Object obj) { Scene.QueueDestroy(obj, 0f); }
        public static void DestroyObject(Object obj) { Scene.QueueDestroy(obj, 0f); }
        public static void DestroyImmediate(Object obj) { Scene.DestroyNow(obj); }

        // Scenes are never unloaded here, so every object already outlives a load.
        public static void DontDestroyOnLoad(Object target) { }

        // ---- finding live objects ----
        public static Object FindObjectOfType(Type type)
        {
            foreach (Object o in Scene.FindAll(type)) return o;
            return null;
        }
        public static T FindObjectOfType<T>() where T : Object
        {
            return (T)FindObjectOfType(typeof(T));
        }
        // an array of the type asked for, as Unity gives
        public static Object[] FindObjectsOfType(Type type)
        {
            List<Object> found = new List<Object>(Scene.FindAll(type));
            Object[] result = (Object[])Array.CreateInstance(type, found.Count);
            for (int i = 0; i < result.Length; i++) result[i] = found[i];
            return result;
        }
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return (T[])FindObjectsOfType(typeof(T));
        }
    }

    // Instantiate: copies an object tree with its components. Like Unity, a component's fields are copied when they
    // are public or [SerializeField] (not static, readonly, [NonSerialized] or delegates) and of a type Unity keeps:
    // numbers, strings, enums, structs, engine objects (re-pointed into the copy when they lie inside the copied tree),
    // arrays and List<T> of these, and [Serializable] classes of the game (copied deeply). Other fields keep the values
    // the new component's constructor gave them. The engine's own components copy all their fields.
    internal static class Cloner
    {
        static readonly object Skip = new object();
        static readonly Dictionary<Type, FieldInfo[]> s_Fields = new Dictionary<Type, FieldInfo[]>();

        internal static Transform TransformOf(Object o)
        {
            GameObject go = o as GameObject;
            if (go != null) return go.transform;
            Component c = o as Component;
            return c == null ? null : c.transform;
        }

        internal static Object Clone(Object original, bool place, Vector3 position, Quaternion rotation)
        {
            if (ReferenceEquals(original, null) || original.m_Destroyed)
                throw new ArgumentException("The Object you want to instantiate is null.");
            Transform src = TransformOf(original);
            // Other objects are copied as they are, name included; Unity adds "(Clone)" to their
            // names too.
            if (src == null) return original.CopyAsset();

            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            List<KeyValuePair<Component, Component>> pairs = new List<KeyValuePair<Component, Component>>();
            GameObject copy = CopyTree(src.gameObject, map, pairs);
            copy.name = src.gameObject.name + "(Clone)";
            foreach (KeyValuePair<Component, Component> p in pairs) CopyFields(p.Key, p.Value, map);
            if (place) { copy.transform.localPosition = position; copy.transform.localRotation = rotation; }
            if (copy.IsLive) Scene.Activate(copy);
            return map[original];
        }

        static GameObject CopyTree(GameObject src, Dictionary<Object, Object> map, List<KeyValuePair<Component, Component>> pairs)
        {
            GameObject dst = new GameObject(src.name, false);
            dst.m_ActiveSelf = src.m_ActiveSelf;
            dst.tag = src.tag;
            dst.layer = src.layer;
            map[src] = dst;
            map[src.transform] = dst.transform;
            // The root copy gets no parent, so these local values become its world ones; Unity
            // keeps the original's world position and rotation.
            dst.transform.localPosition = src.transform.localPosition;
            dst.transform.localRotation = src.transform.localRotation;
            dst.transform.localScale = src.transform.localScale;
            foreach (Component c in src.m_Components)
            {
                if (c is Transform || c.m_Destroyed) continue;
                Component nc = Scene.CreateComponent(c.GetType(), dst);
                Behaviour b = c as Behaviour;
                if (b != null) ((Behaviour)nc).m_Enabled = b.m_Enabled;
                map[c] = nc;
                pairs.Add(new KeyValuePair<Component, Component>(c, nc));
            }
            foreach (Transform t in src.transform.m_Children)
            {
                if (t.m_Destroyed) continue;
                GameObject child = CopyTree(t.gameObject, map, pairs);
                Scene.Attach(child.transform, dst.transform);
            }
            return dst;
        }

        static bool IsEngineType(Type t) { return t.Assembly == typeof(Object).Assembly; }

        // The fields Instantiate copies for a component type (see above).
        static FieldInfo[] Fields(Type type)
        {
            FieldInfo[] found;
            if (s_Fields.TryGetValue(type, out found)) return found;
            List<FieldInfo> list = new List<FieldInfo>();
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(Object); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (typeof(Delegate).IsAssignableFrom(f.FieldType)) continue;
                    if (IsEngineType(t) ? f.IsInitOnly && !f.FieldType.IsValueType : !Serialized(f)) continue;
                    list.Add(f);
                }
            }
            found = list.ToArray();
            s_Fields[type] = found;
            return found;
        }

        static bool Serialized(FieldInfo f)
        {
            if (f.IsStatic || f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false)) return false;
            if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), true)) return false;
            return KeptType(f.FieldType);
        }

        static bool KeptType(Type t)
        {
            // Every struct passes here, copied whole; Unity keeps only [Serializable] structs, and
            // only their serialized fields.
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || t.IsValueType) return true;
            if (typeof(Object).IsAssignableFrom(t)) return true;
            // Arrays or lists of arrays or lists pass here; Unity serializes neither.
            if (t.IsArray) return t.GetArrayRank() == 1 && KeptType(t.GetElementType());
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return KeptType(t.GetGenericArguments()[0]);
            if (typeof(Delegate).IsAssignableFrom(t) || t.IsInterface || t.IsAbstract) return false;
            return t.IsClass && t.IsDefined(typeof(SerializableAttribute), false) && !IsSystem(t);
        }

        static bool IsSystem(Type t)
        {
            return t.Assembly == typeof(object).Assembly || (t.Namespace != null && t.Namespace.StartsWith("System"));
        }

        static void CopyFields(object src, object dst, Dictionary<Object, Object> map)
        {
            bool engine = IsEngineType(src.GetType());
            foreach (FieldInfo f in Fields(src.GetType()))
            {
                object v = engine ? Shallow(f.GetValue(src), map) : Value(f.GetValue(src), map, 0);
                if (v != Skip) f.SetValue(dst, v);
            }
        }

        static object Shallow(object v, Dictionary<Object, Object> map)
        {
            Object o = v as Object;
            if (!ReferenceEquals(o, null)) { Object m; return map.TryGetValue(o, out m) ? m : o; }
            Array a = v as Array;
            if (a != null && a.Rank == 1)
            {
                Array na = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++) na.SetValue(Shallow(a.GetValue(i), map), i);
                return na;
            }
            if (v != null && v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>))
            {
                IList nl = (IList)Activator.CreateInstance(v.GetType());
                foreach (object e in (IList)v) nl.Add(Shallow(e, map));
                return nl;
            }
            return v;
        }

        static object Value(object v, Dictionary<Object, Object> map, int depth)
        {
            // A null stays null here; Unity gives a null array, list or [Serializable] class field
            // an empty or new value.
            if (v == null) return null;
            // The copy takes the value's own type; Unity copies a [Serializable] class as the
            // field's declared type, losing subclass fields.
            Type t = v.GetType();
            if (t.IsValueType || t == typeof(string)) return v;
            Object o = v as Object;
            if (!ReferenceEquals(o, null)) { Object m; return map.TryGetValue(o, out m) ? m : o; }
            if (depth > 7) return Skip;
            Array a = v as Array;
            if (a != null)
            {
                Array na = Array.CreateInstance(t.GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++)
                {
                    object e = Value(a.GetValue(i), map, depth + 1);
                    if (e != Skip) na.SetValue(e, i);
                }
                return na;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList nl = (IList)Activator.CreateInstance(t);
                foreach (object e in (IList)v)
                {
                    object ne = Value(e, map, depth + 1);
                    nl.Add(ne == Skip ? null : ne);
                }
                return nl;
            }
            if (!KeptType(t)) return Skip;
            object copy = t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
                ? Activator.CreateInstance(t, true)
                : System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(t);
            for (Type x = t; x != null && x != typeof(object); x = x.BaseType)
            {
                foreach (FieldInfo f in x.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!Serialized(f)) continue;
                    object fv = Value(f.GetValue(v), map, depth + 1);
                    if (fv != Skip) f.SetValue(copy, fv);
                }
            }
            return copy;
        }
    }
}
