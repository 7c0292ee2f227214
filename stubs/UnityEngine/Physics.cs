// Stand-in for the Unity engine's physics and camera: a plain one. Rigidbodies move by their velocity
// each fixed step; box and sphere colliders (axis-aligned) report new overlaps as trigger or collision
// messages; a solid body is pushed out of solid colliders that have no body; rays hit colliders.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public Vector3 velocity, angularVelocity;
        public float mass = 1, maxAngularVelocity = 7;
        public bool useGravity = true, isKinematic;

        /// <summary>A force over one fixed step.</summary>
        public void AddForce(Vector3 force) => velocity += force * (Time.fixedDeltaTime / mass);
    }

    public class Collider : Component
    {
        public bool isTrigger, enabled = true;

        public Rigidbody attachedRigidbody
        {
            get
            {
                for (Transform t = transform; t != null; t = t.parent)
                    if (t.gameObject.GetComponent<Rigidbody>() is Rigidbody body) return body;
                return null;
            }
        }

        internal virtual void Bounds(out Vector3 min, out Vector3 max) { min = max = transform.position; }
        internal virtual bool IsSphere(out Vector3 centre, out float radius) { centre = default; radius = 0; return false; }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center, size = Vector3.one;

        internal override void Bounds(out Vector3 min, out Vector3 max)
        {
            Vector3 s = transform.lossyScale;
            Vector3 half = new Vector3(Math.Abs(size.x * s.x), Math.Abs(size.y * s.y), Math.Abs(size.z * s.z)) / 2;
            Vector3 c = transform.TransformPoint(center);
            min = c - half;
            max = c + half;
        }
    }

    public class SphereCollider : Collider
    {
        public Vector3 center;
        public float radius = 0.5f;

        internal override bool IsSphere(out Vector3 centre, out float r)
        {
            Vector3 s = transform.lossyScale;
            centre = transform.TransformPoint(center);
            r = radius * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z)));
            return true;
        }

        internal override void Bounds(out Vector3 min, out Vector3 max)
        {
            IsSphere(out Vector3 c, out float r);
            min = c - Vector3.one * r;
            max = c + Vector3.one * r;
        }
    }

    public class Collision
    {
        public Collider collider { get; internal set; }
        public GameObject gameObject => collider.gameObject;
        public Transform transform => collider.transform;
        public Rigidbody rigidbody => collider.attachedRigidbody;
    }

    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
        public Vector3 GetPoint(float distance) => origin + direction * distance;
    }

    public struct RaycastHit
    {
        public Collider collider;
        public float distance;
        public Vector3 point;
        public Transform transform => collider?.transform;
    }

    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0, -9.81f, 0);
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        internal static void Reset() => touching.Clear();

        static bool Live(Collider c) => !c.destroyed && c.enabled && c.gameObject.activeInHierarchy;

        internal static void Step(float dt)
        {
            foreach (Rigidbody body in Engine.bodies.ToArray())
            {
                if (body.destroyed || body.isKinematic || !body.gameObject.activeInHierarchy) continue;
                if (body.useGravity) body.velocity += gravity * dt;
                if (body.angularVelocity.magnitude > body.maxAngularVelocity) body.angularVelocity = body.angularVelocity.normalized * body.maxAngularVelocity;
                body.transform.position += body.velocity * dt;
                if (body.angularVelocity != Vector3.zero)
                    body.transform.rotation = Quaternion.Euler(body.angularVelocity * (Mathf.Rad2Deg * dt)) * body.transform.rotation;
            }

            // Sweep along z: only colliders whose z spans meet can overlap.
            List<Collider> all = Engine.colliders.FindAll(Live);
            int n = all.Count;
            Rigidbody[] owner = new Rigidbody[n];
            Vector3[] min = new Vector3[n], max = new Vector3[n];
            float[] start = new float[n];
            int[] order = new int[n];
            for (int i = 0; i < n; i++)
            {
                owner[i] = all[i].attachedRigidbody;
                all[i].Bounds(out min[i], out max[i]);
                start[i] = min[i].z;
                order[i] = i;
            }
            Array.Sort(start, order);
            HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
            List<(Collider, Collider)> entered = new List<(Collider, Collider)>();
            for (int oi = 0; oi < n; oi++)
                for (int oj = oi + 1; oj < n && start[oj] <= max[order[oi]].z; oj++)
                {
                    int i = order[oi], j = order[oj];
                    if (owner[i] == owner[j]) continue;
                    // a has a body (the earlier made one when both have), b is the other.
                    if (owner[i] == null || (owner[j] != null && j < i)) (i, j) = (j, i);
                    Collider a = all[i], b = all[j];
                    if (!Overlap(a, b, min[i], max[i], min[j], max[j], out Vector3 push)) continue;
                    now.Add((a, b));
                    if (!touching.Contains((a, b))) entered.Add((a, b));
                    if (owner[j] == null && !a.isTrigger && !b.isTrigger && !owner[i].isKinematic) PushOut(owner[i], push);
                }
            // Pairs that stop overlapping are simply dropped, with no exit or stay messages,
            // whereas Unity sends OnTriggerExit, OnTriggerStay, OnCollisionExit and
            // OnCollisionStay.
            touching = now;
            foreach ((Collider a, Collider b) in entered)
            {
                if (a.isTrigger || b.isTrigger)
                {
                    Tell(a, "OnTriggerEnter", b);
                    Tell(b, "OnTriggerEnter", a);
                }
                else
                {
                    // Two kinematic bodies, or a kinematic body against a collider with no body,
                    // still get OnCollisionEnter here, whereas in Unity collision messages need a
                    // non-kinematic body.
                    Tell(a, "OnCollisionEnter", new Collision { collider = b });
                    Tell(b, "OnCollisionEnter", new Collision { collider = a });
                }
            }
        }

        /// <summary>The message goes to the scripts on the collider's object and on its rigidbody's object.</summary>
        static void Tell(Collider c, string message, object arg)
        {
            if (!Live(c)) return;
            GameObject go = c.gameObject, bodyObject = c.attachedRigidbody?.gameObject;
            foreach (Behaviour b in go.GetComponents<Behaviour>()) Engine.Send(b, message, arg);
            if (bodyObject != null && bodyObject != go)
                foreach (Behaviour b in bodyObject.GetComponents<Behaviour>()) Engine.Send(b, message, arg);
        }

        static void PushOut(Rigidbody body, Vector3 push)
        {
            body.transform.position += push;
            for (int axis = 0; axis < 3; axis++)
                if (push[axis] != 0 && body.velocity[axis] * push[axis] < 0)
                {
                    Vector3 v = body.velocity;
                    v[axis] = 0;
                    body.velocity = v;
                }
        }

        /// <summary>Whether a and b overlap, and the smallest move of a that parts them.</summary>
        static bool Overlap(Collider a, Collider b, Vector3 amin, Vector3 amax, Vector3 bmin, Vector3 bmax, out Vector3 push)
        {
            push = Vector3.zero;
            for (int k = 0; k < 3; k++) if (amax[k] < bmin[k] || bmax[k] < amin[k]) return false;
            if (a.IsSphere(out Vector3 ca, out float ra))
            {
                Vector3 nearest = b.IsSphere(out Vector3 cb, out float rb) ? cb + (ca - cb).normalized * rb : Vector3.Max(bmin, Vector3.Min(ca, bmax));
                if ((nearest - ca).sqrMagnitude > ra * ra) return false;
            }
            else if (b.IsSphere(out Vector3 cb, out float rb))
            {
                Vector3 nearest = Vector3.Max(amin, Vector3.Min(cb, amax));
                if ((nearest - cb).sqrMagnitude > rb * rb) return false;
            }
            float best = float.MaxValue;
            for (int k = 0; k < 3; k++)
            {
                float up = bmax[k] - amin[k], down = amax[k] - bmin[k];
                if (up < best) { best = up; push = Vector3.zero; push[k] = up; }
                if (down < best) { best = down; push = Vector3.zero; push[k] = -down; }
            }
            return true;
        }

        public static bool Raycast(Ray ray, out RaycastHit hitInfo) => Raycast(ray, out hitInfo, float.PositiveInfinity);

        /// <summary>The nearest collider the ray enters, through its bounds.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default;
            float nearest = maxDistance;
            foreach (Collider c in Engine.colliders)
            {
                if (!Live(c)) continue;
                c.Bounds(out Vector3 min, out Vector3 max);
                // Because enter starts at 0, a ray that starts inside a collider hits it at
                // distance 0, whereas Unity's Raycast does not detect colliders that contain the
                // origin.
                float enter = 0, exit = float.MaxValue;
                bool miss = false;
                for (int k = 0; k < 3 && !miss; k++)
                {
                    float o = ray.origin[k], d = ray.direction[k];
                    if (Math.Abs(d) < 1e-8f) { miss = o < min[k] || o > max[k]; continue; }
                    float t1 = (min[k] - o) / d, t2 = (max[k] - o) / d;
                    enter = Math.Max(enter, Math.Min(t1, t2));
                    exit = Math.Min(exit, Math.Max(t1, t2));
                    miss = enter > exit;
                }
                if (miss || enter > nearest) continue;
                nearest = enter;
                hitInfo = new RaycastHit { collider = c, distance = enter, point = ray.GetPoint(enter) };
            }
            return hitInfo.collider != null;
        }
    }

    /// <summary>A pinhole camera looking along its forward axis over the 1080 x 1920 screen.</summary>
    public class Camera : Behaviour
    {
        public float fieldOfView = 60;

        public static Camera main
        {
            get
            {
                foreach (GameObject go in GameObject.FindGameObjectsWithTag("MainCamera"))
                    if (go.GetComponent<Camera>() is Camera cam) return cam;
                return null;
            }
        }

        float HalfHeight => Mathf.Tan(fieldOfView * Mathf.Deg2Rad / 2);
        float Aspect => (float)Screen.width / Screen.height;

        public Ray ScreenPointToRay(Vector3 position)
        {
            float x = (position.x / Screen.width * 2 - 1) * HalfHeight * Aspect, y = (position.y / Screen.height * 2 - 1) * HalfHeight;
            // The ray starts at the camera's position here, whereas Unity starts it on the near
            // clipping plane.
            return new Ray(transform.position, transform.rotation * new Vector3(x, y, 1));
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float x = local.x / (local.z * HalfHeight * Aspect), y = local.y / (local.z * HalfHeight);
            return new Vector3((x + 1) / 2 * Screen.width, (y + 1) / 2 * Screen.height, local.z);
        }
    }
}
