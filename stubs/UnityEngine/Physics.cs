// A plain stand-in for the Unity engine (a host that is not rebuilt): transforms, and ray casts
// against a scene of flat colliders that the caller adds. There are no game objects and no
// rotation.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform
    {
        public Vector3 position;
        public string name;

        /// <summary>
        /// The stand-in has no rotation, so a local direction is already a world one.
        /// </summary>
        public Vector3 TransformDirection(Vector3 direction)
        {
            return direction;
        }
    }

    public struct RaycastHit
    {
        public Vector3 point;
        public Transform transform;
    }

    public static class Physics
    {
        /// <summary>
        /// An endless flat collider through transform.position, hit from either side.
        /// </summary>
        private class PlaneCollider
        {
            public Transform mTransform;
            public Vector3 mNormal;
            public int mLayer;
        }

        private static List<PlaneCollider> sPlanes = new List<PlaneCollider>();

        public static void AddPlane(Transform transform, Vector3 normal, int layer)
        {
            sPlanes.Add(new PlaneCollider { mTransform = transform, mNormal = normal.normalized, mLayer = layer });
        }

        public static void ClearPlanes()
        {
            sPlanes.Clear();
        }

        /// <summary>
        /// True with the nearest plane that the ray crosses within maxDistance and whose layer's
        /// bit is in layerMask.
        /// </summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = new RaycastHit();
            Vector3 dir = direction.normalized;
            float nearest = float.MaxValue;
            foreach (PlaneCollider plane in sPlanes)
            {
                float facing = Vector3.Dot(dir, plane.mNormal);
                if ((layerMask & (1 << plane.mLayer)) == 0 || Math.Abs(facing) < 1e-6f)
                {
                    continue;
                }
                float distance = Vector3.Dot(plane.mTransform.position - origin, plane.mNormal) / facing;
                if (distance >= 0.0f && distance <= maxDistance && distance < nearest)
                {
                    nearest = distance;
                    hitInfo.point = new Vector3(origin.x + dir.x * distance, origin.y + dir.y * distance, origin.z + dir.z * distance);
                    hitInfo.transform = plane.mTransform;
                }
            }
            return hitInfo.transform != null;
        }
    }
}
