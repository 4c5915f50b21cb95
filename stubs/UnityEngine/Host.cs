// Stand-in for the Unity player loop: the one entry (Host) that player/ and tests call to run frames,
// and the scene behind it (live objects, MonoBehaviour lifecycle by reflection, Invoke, coroutines, Destroy).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        internal static readonly List<Exception> s_Exceptions = new List<Exception>();

        // Runs one frame of the given length, in Unity's order: pending web requests finish, Time advances,
        // Start of new behaviours, FixedUpdate (per fixedDeltaTime), 2D triggers, Update, due Invokes and coroutines,
        // LateUpdate, then the destroys asked for; a fed touch lasts that one frame.
        public static void RunFrame(float seconds)
        {
            WWW.CompletePending();
            Time.Advance(seconds);
            Scene.RunStarts();
            float dt = Time.deltaTime;
            for (int n = 0; Time.fixedTime + Time.fixedDeltaTime <= Time.time; n++)
            {
                // After ten fixed steps in one frame, the rest of the backlog is dropped by
                // jumping fixedTime up to time. Unity instead bounds this catch-up through
                // Time.maximumDeltaTime, with no fixed count of steps.
                if (n == 10) { Time.fixedTime = Time.time; break; }
                Time.fixedTime += Time.fixedDeltaTime;
                Time.deltaTime = Time.fixedDeltaTime;
                Scene.CallAll(LifeEvent.FixedUpdate);
            }
            Time.deltaTime = dt;
            Scene.StepTriggers();
            Scene.CallAll(LifeEvent.Update);
            Scene.RunInvokes();
            Scene.RunCoroutines();
            Scene.CallAll(LifeEvent.LateUpdate);
            Scene.RunDestroys();
            Input.EndFrame();
        }

        // The root objects of the scene.
        public static IEnumerable<GameObject> Roots { get { return Scene.s_Roots.ToArray(); } }

        // The object at a scene path "Root/Child/Grandchild", active or not; null if there is none. "Name#N" takes the
        // N-th (from 1) of the same-named siblings; a plain "Name", where siblings share it (clones of one prefab),
        // takes the first that leads to the rest of the path.
        public static GameObject Find(string scenePath)
        {
            string[] parts = (scenePath ?? "").Trim('/').Split('/');
            List<Transform> roots = new List<Transform>();
            foreach (GameObject root in Scene.s_Roots.ToArray()) roots.Add(root.transform);
            Transform t = FindAmong(roots, parts, 0);
            return t == null ? null : t.gameObject;
        }

        static Transform FindAmong(List<Transform> siblings, string[] parts, int i)
        {
            if (i == parts.Length) return null;
            string name = parts[i];
            int nth = 0, hash = name.LastIndexOf('#');
            if (hash > 0 && int.TryParse(name.Substring(hash + 1), out nth) && nth > 0) name = name.Substring(0, hash);
            else nth = 0;
            int seen = 0;
            foreach (Transform c in siblings)
            {
                if (c.m_Destroyed || c.m_GameObject.name != name) continue;
                if (nth > 0 && ++seen != nth) continue;
                Transform found = i + 1 == parts.Length ? c : FindAmong(new List<Transform>(c.m_Children), parts, i + 1);
                if (found != null || nth > 0) return found;
            }
            return null;
        }

        // Puts one finger (and the mouse, button 0 held until the touch ends) at a screen point for the next frame.
        public static void Feed(Vector2 point, TouchPhase phase) { Input.Feed(point, phase); }

        // Set by Application.Quit.
        public static bool QuitRequested { get; internal set; }

        // Exceptions thrown by game code the loop called (logged as Unity does, and kept here).
        public static IList<Exception> Exceptions { get { return s_Exceptions; } }
    }

    internal enum LifeEvent { Awake, OnEnable, Start, Update, LateUpdate, FixedUpdate, OnDisable, OnDestroy }

    internal static class Scene
    {
        internal sealed class PendingInvoke
        {
            public MonoBehaviour owner;
            public string method;
            public float due;
        }

        internal static readonly List<GameObject> s_Roots = new List<GameObject>();
        static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        internal static readonly List<PendingInvoke> s_Invokes = new List<PendingInvoke>();
        static readonly List<KeyValuePair<Object, float>> s_Destroys = new List<KeyValuePair<Object, float>>();
        static readonly Dictionary<Type, MethodInfo[]> s_Methods = new Dictionary<Type, MethodInfo[]>();
        static readonly string[] s_EventNames = Enum.GetNames(typeof(LifeEvent));

        // ---- lifecycle methods by reflection ----
        static MethodInfo[] Methods(Type type)
        {
            MethodInfo[] ms;
            if (s_Methods.TryGetValue(type, out ms)) return ms;
            ms = new MethodInfo[s_EventNames.Length];
            for (int i = 0; i < ms.Length; i++)
            {
                for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    MethodInfo m = t.GetMethod(s_EventNames[i], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                    if (m != null) { ms[i] = m; break; }
                }
            }
            s_Methods[type] = ms;
            return ms;
        }

        internal static void Call(MonoBehaviour mb, LifeEvent e)
        {
            MethodInfo m = Methods(mb.GetType())[(int)e];
            if (m == null) return;
            object result = Invoke(mb, m, null);
            IEnumerator routine = result as IEnumerator;
            // Any lifecycle method that returns an IEnumerator is started as a coroutine here,
            // including Awake and Update. In Unity, only some messages such as Start may act as
            // coroutines, and Awake cannot.
            if (routine != null) mb.StartCoroutine(routine);
        }

        internal static object Invoke(object target, MethodInfo m, object[] args)
        {
            try
            {
                return m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
            }
            catch (Exception ex)
            {
                Debug.LogException(ex);
                return null;
            }
        }

        // ---- components ----
        internal static Component CreateComponent(Type type, GameObject go)
        {
            if (type == typeof(Transform)) return go.transform;
            Component c = (Component)Activator.CreateInstance(type, true);
            c.m_GameObject = go;
            go.m_Components.Add(c);
            return c;
        }

        internal static void OnComponentAdded(Component c)
        {
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null && c.m_GameObject.IsLive) AwakeAndEnable(mb);
        }

        static void AwakeAndEnable(MonoBehaviour mb)
        {
            if (!mb.m_Awoken)
            {
                mb.m_Awoken = true;
                s_Behaviours.Add(mb);
                Call(mb, LifeEvent.Awake);
            }
            if (mb.m_Enabled && !mb.m_Destroyed && mb.m_GameObject.IsLive) Call(mb, LifeEvent.OnEnable);
        }

        // A subtree became active in the hierarchy.
        internal static void Activate(GameObject go)
        {
            foreach (Component c in go.m_Components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb != null && !mb.m_Destroyed && go.IsLive) AwakeAndEnable(mb);
            }
            foreach (Transform t in go.transform.m_Children.ToArray())
                if (t.m_GameObject.m_ActiveSelf && t.m_GameObject.IsLive) Activate(t.m_GameObject);
        }

        // A subtree became inactive: OnDisable, and its coroutines stop.
        internal static void Deactivate(GameObject go)
        {
            foreach (Component c in go.m_Components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb == null || mb.m_Destroyed || !mb.m_Awoken) continue;
                mb.m_Epoch++;
                if (mb.m_Enabled) Call(mb, LifeEvent.OnDisable);
            }
            foreach (Transform t in go.transform.m_Children.ToArray())
                if (t.m_GameObject.m_ActiveSelf) Deactivate(t.m_GameObject);
        }

        // Joins a child to a parent with no lifecycle (building prefabs and copies).
        internal static void Attach(Transform child, Transform parent)
        {
            if (!child.m_GameObject.m_IsAsset) s_Roots.Remove(child.m_GameObject);
            child.m_Parent = parent;
            parent.m_Children.Add(child);
        }

        internal static void SetAsset(GameObject go, bool asset)
        {
            go.m_IsAsset = asset;
            foreach (Transform t in go.transform.m_Children) SetAsset(t.m_GameObject, asset);
        }

        // ---- finding ----
        internal static IEnumerable<GameObject> AllLive()
        {
            Stack<Transform> stack = new Stack<Transform>();
            for (int i = s_Roots.Count - 1; i >= 0; i--) stack.Push(s_Roots[i].transform);
            while (stack.Count > 0)
            {
                Transform t = stack.Pop();
                GameObject go = t.m_GameObject;
                if (go.m_Destroyed || !go.m_ActiveSelf) continue;
                yield return go;
                for (int i = t.m_Children.Count - 1; i >= 0; i--) stack.Push(t.m_Children[i]);
            }
        }

        internal static IEnumerable<Object> FindAll(Type type)
        {
            foreach (GameObject go in new List<GameObject>(AllLive()))
            {
                if (type.IsInstanceOfType(go)) { yield return go; continue; }
                foreach (Component c in go.m_Components)
                    if (!c.m_Destroyed && type.IsInstanceOfType(c)) yield return c;
            }
        }

        // ---- the frame ----
        static bool Runs(MonoBehaviour mb)
        {
            return !mb.m_Destroyed && mb.m_Enabled && mb.m_GameObject.IsLive;
        }

        internal static void RunStarts()
        {
            for (int round = 0; round < 10; round++)
            {
                bool any = false;
                foreach (MonoBehaviour mb in s_Behaviours.ToArray())
                {
                    if (mb.m_Started || !Runs(mb)) continue;
                    mb.m_Started = true;
                    any = true;
                    Call(mb, LifeEvent.Start);
                }
                if (!any) return;
            }
        }

        internal static void CallAll(LifeEvent e)
        {
            foreach (MonoBehaviour mb in s_Behaviours.ToArray())
                if (mb.m_Started && Runs(mb)) Call(mb, e);
        }

        internal static void StepTriggers()
        {
            Triggers2D.Step(s_Behaviours.ToArray());
        }

        internal static void RunInvokes()
        {
            foreach (PendingInvoke inv in s_Invokes.ToArray())
            {
                if (inv.due > Time.time && !inv.owner.m_Destroyed) continue;
                s_Invokes.Remove(inv);
                if (inv.owner.m_Destroyed) continue;
                MethodInfo m = Messages.FindMethod(inv.owner.GetType(), inv.method, null);
                if (m == null) { Debug.LogError("Trying to Invoke method: " + inv.owner.GetType().Name + "." + inv.method + " couldn't be called."); continue; }
                // A one-parameter method found by name is called here with a null argument.
                // Unity's Invoke only calls methods that take no parameters.
                Invoke(inv.owner, m, m.GetParameters().Length == 0 ? null : new object[] { null });
            }
        }

        internal static void RunCoroutines()
        {
            foreach (Coroutine co in s_Coroutines.ToArray())
            {
                if (co.m_Done) continue;
                if (!co.Alive) { co.m_Done = true; continue; }
                if (co.IsReady()) co.Step();
            }
            s_Coroutines.RemoveAll(c => c.m_Done);
        }

        // ---- destroying ----
        internal static void QueueDestroy(Object obj, float delay)
        {
            if (ReferenceEquals(obj, null) || obj.m_Destroyed) return;
            s_Destroys.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
        }

        internal static void RunDestroys()
        {
            foreach (KeyValuePair<Object, float> kv in s_Destroys.ToArray())
            {
                if (kv.Value > Time.time) continue;
                s_Destroys.Remove(kv);
                DestroyNow(kv.Key);
            }
            s_Behaviours.RemoveAll(mb => mb.m_Destroyed);
        }

        internal static void DestroyNow(Object obj)
        {
            if (ReferenceEquals(obj, null) || obj.m_Destroyed) return;
            GameObject go = obj as GameObject;
            if (go != null) { DestroyTree(go); Detach(go); return; }
            Component c = obj as Component;
            if (c == null) { obj.m_Destroyed = true; return; }
            if (c is Transform) { Debug.LogError("Destroying the transform component is not permitted; destroy the GameObject."); return; }
            DestroyComponent(c);
            c.m_GameObject.m_Components.Remove(c);
        }

        static void DestroyTree(GameObject go)
        {
            foreach (Transform t in go.transform.m_Children.ToArray()) DestroyTree(t.m_GameObject);
            foreach (Component c in go.m_Components.ToArray())
                if (!(c is Transform)) DestroyComponent(c);
            go.m_Destroyed = true;
            go.transform.m_Destroyed = true;
        }

        static void DestroyComponent(Component c)
        {
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null && mb.m_Awoken)
            {
                mb.m_Epoch++;
                if (mb.m_Enabled && mb.m_GameObject.IsLive) Call(mb, LifeEvent.OnDisable);
                Call(mb, LifeEvent.OnDestroy);
            }
            c.m_Destroyed = true;
        }

        static void Detach(GameObject go)
        {
            Transform t = go.transform;
            if (t.m_Parent != null) t.m_Parent.m_Children.Remove(t);
            else s_Roots.Remove(go);
        }
    }
}
