// Stand-in for Unity's physics: Rigidbody on fixed steps, sphere and box colliders, contacts, raycasts.
using System;
using System.Linq;

namespace UnityEngine
{
    public enum ForceMode { Force, Impulse, VelocityChange, Acceleration }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool useGravity = true, isKinematic;
        public float mass = 1f;
        Vector3 force;

        public void AddForce(Vector3 f, ForceMode mode = ForceMode.Force)
        {
            if (mode == ForceMode.Force) force += f;
            else velocity += mode == ForceMode.Impulse ? f / mass : mode == ForceMode.VelocityChange ? f : f * Time.fixedDeltaTime;
        }
        public void AddForce(float x, float y, float z) => AddForce(new Vector3(x, y, z));
        public void AddRelativeForce(Vector3 f) => AddForce(transform.rotation * f);
        public void AddRelativeForce(float x, float y, float z) => AddRelativeForce(new Vector3(x, y, z));

        // Forces added since the last step act for one step, then are cleared, as in Unity.
        internal void Integrate(float dt)
        {
            if (!isKinematic)
            {
                velocity += force / mass * dt;
                if (useGravity) velocity += Physics.gravity * dt;
                transform.position = transform.position + velocity * dt;
            }
            force = Vector3.zero;
        }
    }

    public class Collider : Component
    {
        public bool enabled = true, isTrigger;
        public Vector3 center;
        public Rigidbody attachedRigidbody
        {
            get { for (Transform t = transform; t != null; t = t.parent) { var r = t.GetComponent<Rigidbody>(); if (r != null) return r; } return null; }
        }
        internal Vector3 WorldCenter => transform.TransformPoint(center);
        internal virtual bool Overlaps(Collider other) => false;
        internal virtual float RayHit(Ray ray) => -1f;
        internal virtual Vector3 ClosestPoint(Vector3 p) => WorldCenter;
    }

    public class SphereCollider : Collider
    {
        public float radius = 0.5f;
        internal float WorldRadius { get { Vector3 s = transform.lossyScale; return radius * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z))); } }
        internal override Vector3 ClosestPoint(Vector3 p)
        {
            Vector3 d = p - WorldCenter;
            return d.magnitude <= WorldRadius ? p : WorldCenter + d.normalized * WorldRadius;
        }
        internal override bool Overlaps(Collider other)
        {
            if (other is SphereCollider s) return Vector3.Distance(WorldCenter, s.WorldCenter) < WorldRadius + s.WorldRadius;
            return Vector3.Distance(other.ClosestPoint(WorldCenter), WorldCenter) < WorldRadius;
        }
        internal override float RayHit(Ray ray)
        {
            Vector3 oc = ray.origin - WorldCenter;
            float b = Vector3.Dot(oc, ray.direction), c = oc.sqrMagnitude - WorldRadius * WorldRadius, h = b * b - c;
            if (h < 0) return -1f;
            float t = -b - (float)Math.Sqrt(h);
            // A ray that starts inside the sphere counts as a hit at distance 0 in this stub,
            // unlike Unity, where a raycast does not detect a collider that contains its origin.
            return t >= 0 ? t : (c <= 0 ? 0 : -1f);
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 size = Vector3.one;
        Vector3 Half => Vector3.Scale(size, transform.lossyScale) / 2f;
        Vector3 ToLocal(Vector3 p) => Quaternion.Inverse(transform.rotation) * (p - WorldCenter);
        internal override Vector3 ClosestPoint(Vector3 p)
        {
            Vector3 l = ToLocal(p), h = Half;
            var q = new Vector3(Mathf.Clamp(l.x, -Math.Abs(h.x), Math.Abs(h.x)), Mathf.Clamp(l.y, -Math.Abs(h.y), Math.Abs(h.y)), Mathf.Clamp(l.z, -Math.Abs(h.z), Math.Abs(h.z)));
            return WorldCenter + transform.rotation * q;
        }
        /// <summary>
        /// Only a sphere can overlap a box here, so box against box always gives false, while Unity
        /// reports contacts between two boxes.
        /// </summary>
        internal override bool Overlaps(Collider other) => other is SphereCollider s && s.Overlaps(this);
        internal override float RayHit(Ray ray)
        {
            Vector3 o = ToLocal(ray.origin), d = Quaternion.Inverse(transform.rotation) * ray.direction, h = Half;
            float tmin = float.NegativeInfinity, tmax = float.PositiveInfinity;
            float[] oo = { o.x, o.y, o.z }, dd = { d.x, d.y, d.z }, hh = { Math.Abs(h.x), Math.Abs(h.y), Math.Abs(h.z) };
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(dd[i]) < 1e-8f) { if (Math.Abs(oo[i]) > hh[i]) return -1f; continue; }
                float t1 = (-hh[i] - oo[i]) / dd[i], t2 = (hh[i] - oo[i]) / dd[i];
                tmin = Math.Max(tmin, Math.Min(t1, t2)); tmax = Math.Min(tmax, Math.Max(t1, t2));
            }
            if (tmax < tmin || tmax < 0) return -1f;
            // As with spheres, an origin inside the box gives a hit at distance 0, unlike Unity,
            // which skips colliders that contain the ray origin.
            return Math.Max(tmin, 0);
        }
    }

    public class Collision
    {
        public Collider collider { get; }
        public GameObject gameObject => collider.gameObject;
        public Transform transform => collider.transform;
        public Collision(Collider other) { collider = other; }
    }

    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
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

        /// <summary>The nearest enabled collider on an active object along the ray, triggers included.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
        {
            hit = default;
            float best = float.PositiveInfinity;
            foreach (Collider c in FrameDriver.LiveObjects().Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<Collider>()))
            {
                if (!c.enabled) continue;
                float t = c.RayHit(ray);
                if (t >= 0 && t < best && t <= maxDistance) { best = t; hit = new RaycastHit { collider = c, distance = t, point = ray.origin + ray.direction * t }; }
            }
            return hit.collider != null;
        }
    }
}
