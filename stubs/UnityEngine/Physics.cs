// Stand-in of the Unity engine (not Unity's code): sphere colliders, ray casts, pinhole cameras and the
// host's ride animation. No rotation maths and no physics beyond spheres.
using System;

namespace UnityEngine
{
    // Every collider is a sphere centred on its object.
    public class Collider : Component
    {
        public float radius = 0.5f;

        // Distance along the ray to the sphere's surface, or -1 when the ray misses it or starts inside.
        internal float Distance(Ray ray)
        {
            Vector3 toCentre = transform.position - ray.origin;
            float c = toCentre.Dot(toCentre) - radius * radius;
            float b = toCentre.Dot(ray.direction);
            float d = b * b - c;
            if (c <= 0f || b <= 0f || d < 0f)
            {
                return -1f;
            }
            return b - (float)Math.Sqrt(d);
        }
    }

    public class Collision
    {
        public GameObject gameObject;
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            float nearest = maxDistance;
            bool found = false;
            foreach (Collider c in Engine.Colliders())
            {
                float d = c.Distance(ray);
                if (d >= 0f && d <= nearest)
                {
                    nearest = d;
                    found = true;
                    hitInfo.collider = c;
                    hitInfo.point = ray.origin + ray.direction * d;
                }
            }
            return found;
        }
    }

    // A pinhole looking down +z from its object's position, 60 degrees of vertical field of view.
    public class Camera : Behaviour
    {
        internal static readonly float HalfHeight = (float)Math.Tan(Math.PI / 6);

        internal static float HalfWidth
        {
            get { return HalfHeight * Screen.width / Screen.height; }
        }

        // The headset's head turn (Engine.Look): an offset of every ray's direction.
        internal Vector3 aim;

        public static Camera main
        {
            get
            {
                GameObject found = Engine.objects.Find(o => o.tag == "MainCamera" && o.activeInHierarchy && o.GetComponent<Camera>() != null);
                return found == null ? null : found.GetComponent<Camera>();
            }
        }

        // Screen pixels with the origin at the bottom left.
        public Ray ScreenPointToRay(Vector3 position)
        {
            return ViewportPointToRay(new Vector3(position.x / Screen.width, position.y / Screen.height, 0f));
        }

        public Ray ViewportPointToRay(Vector3 position)
        {
            return new Ray(transform.position, Straight(position) + aim);
        }

        // The direction through a viewport point of the straight-ahead view, with z = 1.
        internal Vector3 Straight(Vector3 position)
        {
            return new Vector3((position.x * 2f - 1f) * HalfWidth, (position.y * 2f - 1f) * HalfHeight, 1f);
        }
    }

    // Plays the host's ride: while enabled it moves its object at the velocity that the host gives it.
    public class Animation : Behaviour
    {
        internal Vector3 velocity;
    }
}
