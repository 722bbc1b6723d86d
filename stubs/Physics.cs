// Stand-in for Unity's physics queries: 3D raycasts against box colliders and 2D circle overlaps.
// Part of the plain stand-in engine; nothing is simulated.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Behaviour { }

    /// <summary>An axis-aligned box around the object's position.</summary>
    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;
    }

    public struct RaycastHit
    {
        public Transform transform;
    }

    public static class Physics
    {
        /// <summary>
        /// Unlike Unity, only BoxColliders are tested here, as axis-aligned boxes that ignore
        /// rotation and scale. A box the origin lies inside counts as a hit at distance 0, where
        /// Unity skips colliders the ray starts in.
        /// </summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default;
            var best = maxDistance;
            var dir = direction.normalized;
            foreach (var c in Engine.SceneComponents(true))
            {
                if (!(c is BoxCollider box)) continue;
                var min = box.transform.position + box.center - box.size / 2f;
                var max = min + box.size;
                float near = 0f, far = float.PositiveInfinity;
                if (!Slab(origin.x, dir.x, min.x, max.x, ref near, ref far)
                    || !Slab(origin.y, dir.y, min.y, max.y, ref near, ref far)
                    || !Slab(origin.z, dir.z, min.z, max.z, ref near, ref far)
                    || near > best) continue;
                best = near;
                hitInfo = new RaycastHit { transform = box.transform };
            }
            return hitInfo.transform != null;
        }

        static bool Slab(float origin, float dir, float min, float max, ref float near, ref float far)
        {
            if (System.Math.Abs(dir) < 1e-8f) return origin >= min && origin <= max;
            var t1 = (min - origin) / dir;
            var t2 = (max - origin) / dir;
            if (t1 > t2) (t1, t2) = (t2, t1);
            near = System.Math.Max(near, t1);
            far = System.Math.Min(far, t2);
            return near <= far;
        }
    }

    public class Collider2D : Behaviour { }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;
    }

    /// <summary>A collider overlaps when its object's position lies within the circle.</summary>
    public static class Physics2D
    {
        public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask)
        {
            var all = OverlapCircleAll(point, radius, layerMask);
            return all.Length > 0 ? all[0] : null;
        }

        public static Collider2D[] OverlapCircleAll(Vector2 point, float radius, int layerMask)
        {
            var found = new List<Collider2D>();
            foreach (var c in Engine.SceneComponents(true))
                if (c is Collider2D collider && (layerMask & (1 << c.gameObject.layer)) != 0
                    && ((Vector2)c.transform.position - point).magnitude <= radius)
                    found.Add(collider);
            return found.ToArray();
        }
    }

    /// <summary>Unity's built-in layers; each new name gets the next free user layer, from 8.</summary>
    public struct LayerMask
    {
        static readonly List<string> layers = new List<string>
            { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "" };

        public static int NameToLayer(string layerName)
        {
            // An unknown name is added and given a new index here, while Unity returns -1 for it.
            if (!layers.Contains(layerName)) layers.Add(layerName);
            return layers.IndexOf(layerName);
        }
    }
}
