// Stand-in for UnityEngine.Transform: the parent/child tree and local/world position, rotation and scale.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        internal Transform m_Parent;
        internal readonly List<Transform> m_Children = new List<Transform>();
        Vector3 m_LocalPosition = new Vector3(0f, 0f, 0f);
        Quaternion m_LocalRotation = Quaternion.identity;
        Vector3 m_LocalScale = new Vector3(1f, 1f, 1f);

        internal Transform() { }

        // ---- tree ----
        public Transform parent
        {
            get { return m_Parent; }
            set { SetParent(value, true); }
        }
        public void SetParent(Transform p) { SetParent(p, true); }
        /// <summary>
        /// The overload taking worldPositionStays is internal in this stub, whereas Unity exposes
        /// it as public.
        /// </summary>
        internal void SetParent(Transform p, bool worldPositionStays)
        {
            if (ReferenceEquals(p, m_Parent)) return;
            for (Transform t = p; t != null; t = t.m_Parent)
                if (ReferenceEquals(t, this)) { Debug.LogError("SetParent: cannot parent an object under itself"); return; }
            Vector3 wp = position;
            Quaternion wr = rotation;
            Vector3 ws = lossyScale;
            GameObject go = m_GameObject;
            bool was = go.IsLive;

            if (m_Parent != null) m_Parent.m_Children.Remove(this);
            else if (!go.m_IsAsset) Scene.s_Roots.Remove(go);
            m_Parent = p;
            if (p != null)
            {
                p.m_Children.Add(this);
                if (go.m_IsAsset != p.m_GameObject.m_IsAsset) Scene.SetAsset(go, p.m_GameObject.m_IsAsset);
            }
            else if (!go.m_IsAsset) Scene.s_Roots.Add(go);

            if (worldPositionStays)
            {
                position = wp;
                rotation = wr;
                Vector3 ps = p == null ? new Vector3(1f, 1f, 1f) : p.lossyScale;
                m_LocalScale = new Vector3(Div(ws.x, ps.x), Div(ws.y, ps.y), Div(ws.z, ps.z));
            }
           
            bool now = go.IsLive;
            if (!was && now) Scene.Activate(go);
            else if (was && !now) Scene.Deactivate(go);
        }

        public int childCount { get { return m_Children.Count; } }
        public Transform GetChild(int index) { return m_Children[index]; }
        public bool IsChildOf(Transform p)
        {
            for (Transform t = this; t != null; t = t.m_Parent) if (ReferenceEquals(t, p)) return true;
            return false;
        }
        public Transform Find(string name)
        {
            if (name == null) return null;
            Transform t = this;
            foreach (string part in (name.Length > 1 ? name.TrimEnd('/') : name).Split('/'))   // "a/b/" is "a/b"
            {
                Transform next = null;
                foreach (Transform c in t.m_Children)
                    if (!c.m_Destroyed && c.m_GameObject.name == part) { next = c; break; }
                if (next == null) return null;
                t = next;
            }
            return t;
        }
        public Transform FindChild(string name) { return Find(name); }

        public IEnumerator GetEnumerator() { return m_Children.ToArray().GetEnumerator(); }

        // ---- local values ----
        public Vector3 localPosition
        {
            get { return m_LocalPosition; }
            set { m_LocalPosition = value; }
        }
        public Quaternion localRotation
        {
            get { return m_LocalRotation; }
            set { m_LocalRotation = value; }
        }
        public Vector3 localScale
        {
            get { return m_LocalScale; }
            set { m_LocalScale = value; }
        }
        public Vector3 localEulerAngles
        {
            get { return m_LocalRotation.eulerAngles; }
            set { localRotation = Quaternion.Euler(value); }
        }

        // ---- world values ----
        public Vector3 position
        {
            get { return m_Parent == null ? m_LocalPosition : m_Parent.TransformPoint(m_LocalPosition); }
            set { localPosition = m_Parent == null ? value : m_Parent.InverseTransformPoint(value); }
        }
        public Quaternion rotation
        {
            get { return m_Parent == null ? m_LocalRotation : m_Parent.rotation * m_LocalRotation; }
            set { localRotation = m_Parent == null ? value : Quaternion.Inverse(m_Parent.rotation) * value; }
        }
        public Vector3 eulerAngles
        {
            get { return rotation.eulerAngles; }
            set { rotation = Quaternion.Euler(value); }
        }
        /// <summary>
        /// Multiplies local scales axis by axis up the parent chain and ignores rotation, whereas
        /// Unity derives lossyScale from the world matrix; results differ under a rotated parent
        /// with non-uniform scale, and Unity makes this property public.
        /// </summary>
        internal Vector3 lossyScale
        {
            get
            {
                Vector3 s = m_LocalScale;
                for (Transform t = m_Parent; t != null; t = t.m_Parent)
                    s = new Vector3(s.x * t.m_LocalScale.x, s.y * t.m_LocalScale.y, s.z * t.m_LocalScale.z);
                return s;
            }
        }

        public Vector3 forward
        {
            get { return rotation * new Vector3(0f, 0f, 1f); }
            set { rotation = Quaternion.LookRotation(value); }
        }
        public Vector3 right
        {
            get { return rotation * new Vector3(1f, 0f, 0f); }
            set
            {
                // turn the x axis onto the given direction by the shortest way
                Vector3 from = new Vector3(1f, 0f, 0f);
                Vector3 axis = Vector3.Cross(from, value);
                if (axis.sqrMagnitude < 1e-12f) axis = new Vector3(0f, 1f, 0f);
                rotation = Quaternion.AngleAxis(Vector3.Angle(from, value), axis.normalized);
            }
        }
        // ---- conversions ----
        public Vector3 TransformPoint(Vector3 p)
        {
            Vector3 local = m_LocalRotation * new Vector3(p.x * m_LocalScale.x, p.y * m_LocalScale.y, p.z * m_LocalScale.z) + m_LocalPosition;
            return m_Parent == null ? local : m_Parent.TransformPoint(local);
        }
        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 inParent = m_Parent == null ? p : m_Parent.InverseTransformPoint(p);
            Vector3 v = Quaternion.Inverse(m_LocalRotation) * (inParent - m_LocalPosition);
            return new Vector3(Div(v.x, m_LocalScale.x), Div(v.y, m_LocalScale.y), Div(v.z, m_LocalScale.z));
        }

        // ---- moving ----
        public void Translate(Vector3 translation)
        {
            position = position + rotation * translation;
        }

        public void Rotate(Vector3 eulers)
        {
            localRotation = m_LocalRotation * Quaternion.Euler(eulers);
        }
        public void Rotate(float xAngle, float yAngle, float zAngle) { Rotate(new Vector3(xAngle, yAngle, zAngle)); }
        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            Quaternion q = Quaternion.AngleAxis(angle, axis);
            position = point + q * (position - point);
            rotation = q * rotation;
        }

        public void LookAt(Vector3 worldPosition)
        {
            Vector3 dir = worldPosition - position;
            if (dir.sqrMagnitude < 1e-12f) return;
            rotation = Quaternion.LookRotation(dir, new Vector3(0f, 1f, 0f));
        }

        static float Div(float a, float b) { return b == 0f ? 0f : a / b; }
    }
}
