// Stand-in for UnityEngine's value types and textures: Vector3, Rect, Color, Texture, Texture2D.
// Textures hold no pixels; the host names them so that it can tell the buttons apart.
using System;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        /// <summary>
        /// A zero vector gives NaN components here, unlike Unity, which returns the zero vector
        /// when the magnitude is very small.
        /// </summary>
        internal Vector3 normalized => this * (1 / MathF.Sqrt(x * x + y * y + z * z));

        internal static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        public override string ToString() => FormattableString.Invariant($"({x:F2}, {y:F2}, {z:F2})");
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        internal bool Contains(float pointX, float pointY) => pointX >= x && pointX < x + width && pointY >= y && pointY < y + height;

        public override string ToString() => FormattableString.Invariant($"(x:{x:F2}, y:{y:F2}, width:{width:F2}, height:{height:F2})");
    }

    public struct Color
    {
        public static Color clear => default;
    }

    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
    }
}
