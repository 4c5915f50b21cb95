// Stand-in for Unity's physics (colliders, rigidbodies, raycasts, collisions): nothing moves by physics. A ray hits
// the nearest enabled BoxCollider of a live object; 2D colliders that start to overlap send OnTriggerEnter2D.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;
    }

    public class CapsuleCollider : Collider
    {
        public Vector3 center;
        public float radius = 0.5f;
        public float height = 2f;
    }

    public class CharacterController : Collider
    {
        public float radius = 0.5f;
        public float height = 2f;

        // nothing blocks the way: moves by speed * deltaTime along the ground plane
        public bool SimpleMove(Vector3 speed)
        {
            // No gravity is applied and the result is always true; Unity's SimpleMove adds gravity
            // and returns whether the controller is grounded.
            transform.position = transform.position + new Vector3(speed.x, 0f, speed.z) * Time.deltaTime;
            return true;
        }
    }

    public class Collider2D : Component
    {
        public bool enabled = true;
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = Vector2.one;
        public Vector2 center;
    }

    public class HingeJoint2D : Behaviour { }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public float drag;
        public bool useGravity = true;
    }

    public struct ContactPoint
    {
        public Vector3 point;
    }

    public class Collision
    {
        public GameObject gameObject;
        public ContactPoint[] contacts = new ContactPoint[0];
    }

    public struct RaycastHit
    {
        public Vector3 point;
        public Collider collider;
        public Transform transform { get { return collider == null ? null : collider.transform; } }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
        public static implicit operator bool(RaycastHit2D hit) { return hit.collider != null; }
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo) { return Raycast(ray, out hitInfo, float.PositiveInfinity, -1); }

        // The nearest enabled BoxCollider of a live object, on a layer in the mask, that the ray enters within maxDistance.
        // The ray is taken into the collider's own space (its transform's position, rotation and scale), where the box
        // is an axis-aligned one around center.
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            // Capsule colliders and character controllers are never hit. The clamp of enter at 0
            // means a box around the ray's origin is hit at distance 0, whereas Unity does not hit
            // a collider the ray starts inside.
            hitInfo = new RaycastHit();
            float best = maxDistance;
            foreach (Object o in Scene.FindAll(typeof(BoxCollider)))
            {
                BoxCollider box = (BoxCollider)o;
                if (!box.enabled || (layerMask & (1 << box.gameObject.layer)) == 0) continue;
                Transform t = box.transform;
                Vector3 o0 = t.InverseTransformPoint(ray.origin);
                Vector3 s0 = t.InverseTransformPoint(ray.origin + ray.direction) - o0;   // one world unit along the ray
                float[] from = { o0.x, o0.y, o0.z }, step = { s0.x, s0.y, s0.z };
                float[] lo = { box.center.x - box.size.x * 0.5f, box.center.y - box.size.y * 0.5f, box.center.z - box.size.z * 0.5f };
                float[] hi = { box.center.x + box.size.x * 0.5f, box.center.y + box.size.y * 0.5f, box.center.z + box.size.z * 0.5f };
                float enter = 0f, exit = float.PositiveInfinity;
                for (int axis = 0; axis < 3; axis++)
                {
                    if (Mathf.Abs(step[axis]) < 1e-9f)
                    {
                        if (from[axis] < lo[axis] || from[axis] > hi[axis]) exit = -1f;
                        continue;
                    }
                    float a = (lo[axis] - from[axis]) / step[axis], b = (hi[axis] - from[axis]) / step[axis];
                    enter = Mathf.Max(enter, Mathf.Min(a, b));
                    exit = Mathf.Min(exit, Mathf.Max(a, b));
                }
                if (enter > exit || enter > best) continue;
                best = enter;
                hitInfo.point = ray.GetPoint(enter);
                hitInfo.collider = box;
            }
            return hitInfo.collider != null;
        }
    }

    public static class Physics2D
    {
        /// <summary>
        /// Never hits anything; Unity returns the first 2D collider along the ray.
        /// </summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction) { return new RaycastHit2D(); }
    }

    // OnTriggerEnter2D(other): sent once to an object whose behaviours have that method, when an enabled 2D collider
    // of it starts to overlap another enabled 2D collider (boxes in the plane, turned and scaled with their transforms).
    internal static class Triggers2D
    {
        static readonly HashSet<KeyValuePair<Collider2D, Collider2D>> s_Touching = new HashSet<KeyValuePair<Collider2D, Collider2D>>();
        static readonly Dictionary<Type, bool> s_Receives = new Dictionary<Type, bool>();

        internal static void Step(IEnumerable<MonoBehaviour> behaviours)
        {
            List<Collider2D> receivers = new List<Collider2D>();
            foreach (MonoBehaviour mb in behaviours)
            {
                bool receives;
                if (!s_Receives.TryGetValue(mb.GetType(), out receives))
                    s_Receives[mb.GetType()] = receives = Messages.FindMethod(mb.GetType(), "OnTriggerEnter2D", null) != null;
                // Neither collider needs to be a trigger, and no Rigidbody2D is needed; Unity
                // sends OnTriggerEnter2D only when one of these conditions holds.
                if (!receives || mb.m_Destroyed || !mb.gameObject.IsLive) continue;
                foreach (Collider2D c in mb.gameObject.GetComponents<Collider2D>())
                    if (c.enabled && !receivers.Contains(c)) receivers.Add(c);
            }
            if (receivers.Count == 0) { s_Touching.Clear(); return; }
            Dictionary<Collider2D, Vector2[]> all = new Dictionary<Collider2D, Vector2[]>();
            foreach (Object o in Scene.FindAll(typeof(Collider2D)))
                if (((Collider2D)o).enabled) all[(Collider2D)o] = Corners((Collider2D)o);
            HashSet<KeyValuePair<Collider2D, Collider2D>> now = new HashSet<KeyValuePair<Collider2D, Collider2D>>();
            foreach (Collider2D r in receivers)
            {
                Vector2[] rCorners;
                if (!all.TryGetValue(r, out rCorners)) rCorners = Corners(r);
                foreach (KeyValuePair<Collider2D, Vector2[]> other in all)
                {
                    if (other.Key == r || !Overlap(rCorners, other.Value)) continue;
                    KeyValuePair<Collider2D, Collider2D> pair = new KeyValuePair<Collider2D, Collider2D>(r, other.Key);
                    now.Add(pair);
                    if (!s_Touching.Contains(pair) && r.gameObject.IsLive)
                        r.gameObject.SendMessage("OnTriggerEnter2D", other.Key, SendMessageOptions.DontRequireReceiver);
                }
            }
            s_Touching.Clear();
            s_Touching.UnionWith(now);
        }

        static Vector2[] Corners(Collider2D c)
        {
            // A 2D collider that is not a box has all four corners at its transform's position, so
            // it acts as a single point.
            BoxCollider2D box = c as BoxCollider2D;
            Vector2 size = box != null ? box.size : Vector2.zero, center = box != null ? box.center : Vector2.zero;
            Vector2[] corners = new Vector2[4];
            for (int i = 0; i < 4; i++)
            {
                Vector3 p = c.transform.TransformPoint(new Vector3(center.x + size.x * ((i & 1) == 0 ? -0.5f : 0.5f),
                    center.y + size.y * (i < 2 ? -0.5f : 0.5f), 0f));
                corners[i] = new Vector2(p.x, p.y);
            }
            return corners;
        }

        // Two convex boxes overlap unless some edge direction of either one separates them.
        static bool Overlap(Vector2[] a, Vector2[] b)
        {
            foreach (Vector2[] shape in new[] { a, b })
                for (int e = 0; e < 2; e++)
                {
                    Vector2 edge = shape[e == 0 ? 1 : 2] - shape[0];
                    Vector2 axis = new Vector2(-edge.y, edge.x);
                    float aMin = float.MaxValue, aMax = float.MinValue, bMin = float.MaxValue, bMax = float.MinValue;
                    foreach (Vector2 p in a) { float d = p.x * axis.x + p.y * axis.y; aMin = Mathf.Min(aMin, d); aMax = Mathf.Max(aMax, d); }
                    foreach (Vector2 p in b) { float d = p.x * axis.x + p.y * axis.y; bMin = Mathf.Min(bMin, d); bMax = Mathf.Max(bMax, d); }
                    if (aMax < bMin || bMax < aMin) return false;
                }
            return true;
        }
    }
}
