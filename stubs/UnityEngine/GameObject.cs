// Stand-in for UnityEngine.GameObject: a node of the scene tree holding its components.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_Components = new List<Component>();
        internal Transform m_Transform;
        internal bool m_ActiveSelf = true;
        internal bool m_IsAsset;      // a loaded prefab: not in the scene, no lifecycle
        string m_Name = "";

        /// <summary>
        /// Any string is accepted as a tag in this stub, unlike Unity, where assigning a tag that
        /// is not defined in the project's tag list throws.
        /// </summary>
        public string tag = "Untagged";
        public int layer;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, false) { }
        public GameObject(string name, params Type[] components) : this(name, false)
        {
            foreach (Type t in components) AddComponent(t);
        }
        internal GameObject(string name, bool asset)
        {
            m_Name = name ?? "";
            m_IsAsset = asset;
            m_Transform = new Transform();
            m_Transform.m_GameObject = this;
            m_Components.Add(m_Transform);
            if (!asset) Scene.s_Roots.Add(this);
        }

        internal override string GetObjectName() { return m_Name; }
        internal override void SetObjectName(string value) { m_Name = value ?? ""; }

        public Transform transform { get { return m_Transform; } }
        public GameObject gameObject { get { return this; } }

        // the old shortcuts to a component of this object
        public Animation animation { get { return GetComponent<Animation>(); } }
        public AudioSource audio { get { return GetComponent<AudioSource>(); } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public Camera camera { get { return GetComponent<Camera>(); } }
        public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }

        public bool activeSelf { get { return m_ActiveSelf; } }
        public bool activeInHierarchy
        {
            get
            {
                for (Transform t = m_Transform; t != null; t = t.m_Parent)
                    if (!t.m_GameObject.m_ActiveSelf) return false;
                return true;
            }
        }
        public bool active
        {
            get { return activeInHierarchy; }
            set { SetActive(value); }
        }
        internal bool IsLive { get { return !m_IsAsset && !m_Destroyed && activeInHierarchy; } }

        // objects whose SetActive is running (their OnEnable/OnDisable calls): Unity refuses to switch them again meanwhile
        static readonly HashSet<GameObject> s_Switching = new HashSet<GameObject>();

        public void SetActive(bool value)
        {
            if (m_ActiveSelf == value || m_Destroyed) return;
            if (s_Switching.Contains(this))
            {
                Debug.LogError("GameObject is already being activated or deactivated.");
                return;
            }
            bool was = IsLive;
            m_ActiveSelf = value;
            bool now = IsLive;
            s_Switching.Add(this);
            try
            {
                if (!was && now) Scene.Activate(this);
                else if (was && !now) Scene.Deactivate(this);
            }
            finally { s_Switching.Remove(this); }
        }

        // ---- components ----
        public Component AddComponent(Type componentType)
        {
            Component c = Scene.CreateComponent(componentType, this);
            Scene.OnComponentAdded(c);
            return c;
        }
        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        internal static bool Matches(Component c, Type type)
        {
            return !ReferenceEquals(c, null) && !c.m_Destroyed && type.IsInstanceOfType(c);
        }

        internal Component GetComponent(Type type)
        {
            foreach (Component c in m_Components) if (Matches(c, type)) return c;
            return null;
        }
        public T GetComponent<T>()
        {
            foreach (Component c in m_Components) if (Matches(c, typeof(T))) return (T)(object)c;
            return default(T);
        }
        public T[] GetComponents<T>()
        {
            List<T> list = new List<T>();
            foreach (Component c in m_Components) if (Matches(c, typeof(T))) list.Add((T)(object)c);
            return list.ToArray();
        }

        internal void CollectInChildren(Type type, bool includeInactive, List<Component> into, bool firstOnly)
        {
            if (!includeInactive && !activeInHierarchy) return;
            foreach (Component c in m_Components)
            {
                if (Matches(c, type)) { into.Add(c); if (firstOnly) return; }
            }
            foreach (Transform t in m_Transform.m_Children.ToArray())
            {
                t.m_GameObject.CollectInChildren(type, includeInactive, into, firstOnly);
                if (firstOnly && into.Count > 0) return;
            }
        }

        public T GetComponentInChildren<T>()
        {
            List<Component> list = new List<Component>();
            CollectInChildren(typeof(T), false, list, true);
            return list.Count > 0 ? (T)(object)list[0] : default(T);
        }
        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<Component> list = new List<Component>();
            CollectInChildren(typeof(T), includeInactive, list, false);
            T[] result = new T[list.Count];
            for (int i = 0; i < result.Length; i++) result[i] = (T)(object)list[i];
            return result;
        }

        // ---- messages ----
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            if (!Messages.Send(this, methodName, value) && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        // ---- finding in the scene ----
        public static GameObject Find(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            bool fromRoot = name.StartsWith("/");
            string[] parts = name.Trim('/').Split('/');
            foreach (GameObject go in Scene.AllLive())
            {
                if (go.m_Name != parts[parts.Length - 1]) continue;
                Transform t = go.m_Transform;
                int i = parts.Length - 1;
                while (i > 0 && t.m_Parent != null && t.m_Parent.m_GameObject.m_Name == parts[i - 1]) { t = t.m_Parent; i--; }
                if (i == 0 && (!fromRoot || t.m_Parent == null)) return go;
            }
            return null;
        }
        /// <summary>
        /// An unknown tag simply yields null here, unlike Unity, where FindGameObjectWithTag throws
        /// for a tag that is not defined.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag)
        {
            foreach (GameObject go in Scene.AllLive()) if (go.tag == tag) return go;
            return null;
        }
    }

    // SendMessage by reflection: a method of that name on each MonoBehaviour of an active object.
    internal static class Messages
    {
        static readonly Dictionary<string, MethodInfo[]> s_Cache = new Dictionary<string, MethodInfo[]>();

        static MethodInfo[] Candidates(Type type, string name)
        {
            string key = type.AssemblyQualifiedName + "|" + name;
            MethodInfo[] found;
            if (s_Cache.TryGetValue(key, out found)) return found;
            List<MethodInfo> list = new List<MethodInfo>();
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == name && m.GetParameters().Length <= 1 && !m.ContainsGenericParameters) list.Add(m);
            found = list.ToArray();
            s_Cache[key] = found;
            return found;
        }

        // The method that takes the value (or nothing), most derived first.
        internal static MethodInfo FindMethod(Type type, string name, object value)
        {
            MethodInfo none = null, takesNull = null;
            foreach (MethodInfo m in Candidates(type, name))
            {
                ParameterInfo[] ps = m.GetParameters();
                if (ps.Length == 0) { if (none == null) none = m; continue; }
                Type pt = ps[0].ParameterType;
                if (value != null && pt.IsInstanceOfType(value)) return m;
                if (value == null && takesNull == null && (!pt.IsValueType || Nullable.GetUnderlyingType(pt) != null)) takesNull = m;
            }
            return none ?? takesNull;
        }

        internal static bool Send(GameObject go, string name, object value)
        {
            if (go.m_Destroyed || !go.activeInHierarchy) return false;
            bool any = false;
            foreach (Component c in go.m_Components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb == null || mb.m_Destroyed) continue;
                MethodInfo m = FindMethod(mb.GetType(), name, value);
                if (m == null) continue;
                any = true;
                Scene.Invoke(mb, m, m.GetParameters().Length == 0 ? null : new object[] { value });
            }
            return any;
        }
    }

    // Finds a class by short or full name in every loaded assembly (the game's first).
    internal static class TypeFinder
    {
        static readonly Dictionary<string, Type> s_Found = new Dictionary<string, Type>();
        static int s_AssemblyCount;

        internal static Type Find(string name)
        {
            Type found;
            Assembly[] all = AppDomain.CurrentDomain.GetAssemblies();
            if (all.Length != s_AssemblyCount) { s_Found.Clear(); s_AssemblyCount = all.Length; }
            if (s_Found.TryGetValue(name, out found)) return found;
            Array.Sort(all, (a, b) => Rank(a).CompareTo(Rank(b)));
            foreach (Assembly a in all)
            {
                if (Rank(a) > 3) break;
                Type t = a.GetType(name, false);
                if (t == null)
                {
                    Type[] types;
                    try { types = a.GetTypes(); }
                    catch (ReflectionTypeLoadException e) { types = e.Types; }
                    foreach (Type x in types)
                        if (x != null && x.Name == name) { t = x; break; }
                }
                if (t != null) { s_Found[name] = t; return t; }
            }
            s_Found[name] = null;
            return null;
        }

        static int Rank(Assembly a)
        {
            string n = a.GetName().Name;
            if (n == "Assembly-CSharp") return 0;
            if (n == "NGUI" || n == "Plugins") return 1;
            if (n == "UnityEngine") return 2;
            if (n.StartsWith("System") || n.StartsWith("Microsoft") || n == "mscorlib" || n == "netstandard") return 4;
            return 3;
        }
    }
}
