// Stand-in for Unity's vectors, colours, camera and box-collider raycasts in the screen's plane.
using System;
using System.Globalization;
using System.Linq;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color white
        {
            get { return new Color(1f, 1f, 1f, 1f); }
        }

        public static Color gray
        {
            get { return new Color(0.5f, 0.5f, 0.5f, 1f); }
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
        }
    }

    public struct Ray
    {
        public Vector3 origin;
    }

    public struct RaycastHit
    {
        public Collider collider;
    }

    /// <summary>
    /// A box of the given size around its object's position.
    /// </summary>
    public class Collider : Component
    {
        public Vector3 size;
    }

    public class Camera
    {
        public static Camera main = new Camera();

        /// <summary>
        /// Screen units are taken as world units.
        /// </summary>
        public Ray ScreenPointToRay(Vector3 position)
        {
            return new Ray { origin = position };
        }
    }

    public static class Physics
    {
        /// <summary>
        /// Hits the collider of an active object whose box holds the ray's point; the nearest,
        /// lowest z, where several do.
        /// </summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit();
            hitInfo.collider = Engine.objects.Where(o => o.activeSelf).Select(o => o.GetComponent<Collider>())
                .Where(c => c != null && Holds(c, ray.origin))
                .OrderBy(c => c.gameObject.transform.position.z).FirstOrDefault();
            return hitInfo.collider != null;
        }

        static bool Holds(Collider collider, Vector3 point)
        {
            Vector3 center = collider.gameObject.transform.position;
            return Math.Abs(point.x - center.x) * 2 <= collider.size.x && Math.Abs(point.y - center.y) * 2 <= collider.size.y;
        }
    }
}
