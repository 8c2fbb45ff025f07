// Stand-in for the Unity engine (UnityEngine): colliders, LayerMask (a fixed table of the layer
// names the game uses) and the physics queries, computed from the enabled colliders' world
// centres and sizes. No simulation.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct LayerMask
    {
        // Unity's built-in layers and the layers the game's code names.
        static readonly string[] names = new string[32];
        static LayerMask()
        {
            names[0] = "Default"; names[1] = "TransparentFX"; names[2] = "Ignore Raycast"; names[4] = "Water"; names[5] = "UI";
            names[8] = "Player"; names[9] = "Enemy"; names[10] = "ArenaPlayer"; names[11] = "DropItem"; names[12] = "Battle"; names[13] = "BottomUI";
        }
        int mask;
        public int value { get { return mask; } set { mask = value; } }
        public static implicit operator int(LayerMask m) => m.mask;
        public static implicit operator LayerMask(int v) => new LayerMask { mask = v };
        public static int NameToLayer(string layerName) => Array.IndexOf(names, layerName);
        public static int GetMask(params string[] layerNames)
        {
            int m = 0;
            foreach (var n in layerNames) { int l = NameToLayer(n); if (l >= 0) m |= 1 << l; }
            return m;
        }
    }

    public abstract class Collider : Component
    {
        internal static readonly List<Collider> all = new List<Collider>();
        protected Collider() { all.Add(this); }
        public bool enabled { get; set; } = true;
        internal abstract Vector3 WorldCenter();
        /// <summary>Distance from a world point to the collider's surface (0 inside).</summary>
        internal abstract float Distance(Vector3 p);
        internal Vector3 ClosestPoint(Vector3 p)
        {
            float d = Distance(p);
            if (d <= 0) return p;
            Vector3 dir = WorldCenter() - p;
            return p + dir.normalized * d;
        }
        internal static float MaxAbs(Vector3 v) => Math.Max(Math.Abs(v.x), Math.Max(Math.Abs(v.y), Math.Abs(v.z)));
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
        internal override Vector3 WorldCenter() => transform.TransformPoint(center);
        internal override float Distance(Vector3 p)
        {
            Vector3 ls = transform.lossyScale;
            Vector3 half = new Vector3(Math.Abs(size.x * ls.x), Math.Abs(size.y * ls.y), Math.Abs(size.z * ls.z)) * 0.5f;
            Vector3 local = Quaternion.Inverse(transform.rotation) * (p - WorldCenter());
            Vector3 q = new Vector3(Math.Max(Math.Abs(local.x) - half.x, 0), Math.Max(Math.Abs(local.y) - half.y, 0), Math.Max(Math.Abs(local.z) - half.z, 0));
            return q.magnitude;
        }
    }

    public class SphereCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
        internal override Vector3 WorldCenter() => transform.TransformPoint(center);
        internal override float Distance(Vector3 p) => Math.Max(0, Vector3.Distance(p, WorldCenter()) - radius * MaxAbs(transform.lossyScale));
    }

    public class CapsuleCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
        public float height { get; set; } = 2f;
        /// <summary>0 = x, 1 = y, 2 = z.</summary>
        public int direction { get; set; } = 1;
        internal override Vector3 WorldCenter() => transform.TransformPoint(center);
        internal override float Distance(Vector3 p) => Capsule.Distance(transform, center, radius, height, direction, p);
    }

    static class Capsule
    {
        internal static float Distance(Transform t, Vector3 center, float radius, float height, int direction, Vector3 p)
        {
            Vector3 ls = t.lossyScale;
            Vector3 axis = direction == 0 ? Vector3.right : direction == 2 ? Vector3.forward : Vector3.up;
            float axisScale = Math.Abs(direction == 0 ? ls.x : direction == 2 ? ls.z : ls.y);
            float r = radius * (direction == 0 ? Math.Max(Math.Abs(ls.y), Math.Abs(ls.z)) : direction == 2 ? Math.Max(Math.Abs(ls.x), Math.Abs(ls.y)) : Math.Max(Math.Abs(ls.x), Math.Abs(ls.z)));
            float halfSeg = Math.Max(0, height * axisScale / 2 - r);
            Vector3 c = t.TransformPoint(center), dir = t.rotation * axis;
            Vector3 a = c - dir * halfSeg, b = c + dir * halfSeg;
            Vector3 ab = b - a;
            float s = ab.sqrMagnitude < 1e-12f ? 0 : Mathf.Clamp01(Vector3.Dot(p - a, ab) / ab.sqrMagnitude);
            return Math.Max(0, Vector3.Distance(p, a + ab * s) - r);
        }
    }

    public class Rigidbody : Component { }

    public struct Ray
    {
        public Vector3 origin { get; set; }
        Vector3 dir;
        public Vector3 direction { get { return dir; } set { dir = value.normalized; } }
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; dir = direction.normalized; }
    }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
        public Vector3 point { get; internal set; }
        public Vector3 normal { get; internal set; }
        public float distance { get; internal set; }
        public Transform transform => collider != null ? collider.transform : null;
    }

    public static class Physics
    {
        public const int DefaultRaycastLayers = ~(1 << 2);
        public const int AllLayers = -1;

        static List<Collider> Colliders(int mask)
        {
            Collider.all.RemoveAll(c => c.destroyed);
            var list = new List<Collider>();
            foreach (var c in Collider.all)
            {
                var go = c.gameObject;
                if (c.enabled && go != null && go.Live && (mask & (1 << go.layer)) != 0) list.Add(c);
            }
            return list;
        }

        public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask = AllLayers)
        {
            var hits = new List<Collider>();
            foreach (var c in Colliders(layerMask))
                if (c.Distance(position) <= radius) hits.Add(c);
            return hits.ToArray();
        }

        /// <summary>Sweeps a sphere along the ray; each collider it touches is hit once, at the first touch.</summary>
        public static RaycastHit[] SphereCastAll(Vector3 origin, float radius, Vector3 direction, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
        {
            direction = direction.normalized;
            // An infinite range is cut to 1000 units here; Unity's casts have no such limit.
            if (float.IsInfinity(maxDistance)) maxDistance = 1000f;
            var hits = new List<RaycastHit>();
            foreach (var c in Colliders(layerMask))
            {
                // The path is sampled every 0.01 to 0.05 units, so a hit distance is a multiple of
                // the step and a collider thinner than a step can be missed; Unity computes exact
                // contacts.
                float step = Math.Max(0.01f, Math.Min(0.05f, Math.Max(radius, 0.01f) / 2));
                int n = (int)Math.Min(20000, Math.Ceiling(maxDistance / step));
                for (int i = 0; i <= n; i++)
                {
                    float t = Math.Min(maxDistance, i * step);
                    Vector3 p = origin + direction * t;
                    if (c.Distance(p) <= radius)
                    {
                        Vector3 cp = c.ClosestPoint(p);
                        hits.Add(new RaycastHit { collider = c, distance = t, point = cp, normal = (p - cp).sqrMagnitude > 1e-10f ? (p - cp).normalized : -direction });
                        break;
                    }
                }
            }
            return hits.ToArray();
        }

        /// <summary>
        /// With radius 0, a ray that starts inside a collider hits it at distance 0, unlike Unity,
        /// whose raycasts skip colliders that contain their origin.
        /// </summary>
        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers) =>
            SphereCastAll(ray.origin, 0f, ray.direction, maxDistance, layerMask);
    }
}
