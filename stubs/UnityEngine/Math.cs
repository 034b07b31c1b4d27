// A plain stand-in for the Unity engine (a host that is not rebuilt): the maths types that the
// scripts call, each member doing the plain work its name says.
using System;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public static readonly Vector3 zero = new Vector3(0.0f, 0.0f, 0.0f);
        public static readonly Vector3 up = new Vector3(0.0f, 1.0f, 0.0f);
        public static readonly Vector3 down = new Vector3(0.0f, -1.0f, 0.0f);

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator -(Vector3 l, Vector3 r)
        {
            return new Vector3(l.x - r.x, l.y - r.y, l.z - r.z);
        }

        /// <summary>
        /// This vector scaled to length 1, or zero when it is too short to have a direction.
        /// </summary>
        public Vector3 normalized
        {
            get
            {
                float length = (float)Math.Sqrt(Dot(this, this));
                if (length < 1e-5f)
                {
                    return zero;
                }
                return new Vector3(x / length, y / length, z / length);
            }
        }

        /// <summary>
        /// The unsigned angle in degrees between two vectors; 0 when either has no length.
        /// </summary>
        public static float Angle(Vector3 from, Vector3 to)
        {
            double lengths = Math.Sqrt((double)Dot(from, from) * Dot(to, to));
            if (lengths < 1e-15)
            {
                return 0.0f;
            }
            double cos = Math.Clamp(Dot(from, to) / lengths, -1.0, 1.0);
            return (float)(Math.Acos(cos) * 180.0 / Math.PI);
        }

        public static Vector3 Cross(Vector3 l, Vector3 r)
        {
            return new Vector3(l.y * r.z - l.z * r.y, l.z * r.x - l.x * r.z, l.x * r.y - l.y * r.x);
        }

        public static float Dot(Vector3 l, Vector3 r)
        {
            return l.x * r.x + l.y * r.y + l.z * r.z;
        }
    }

    public struct Quaternion
    {
        public float x;
        public float y;
        public float z;
        public float w;

        public static readonly Quaternion identity = new Quaternion { w = 1.0f };
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public static readonly Color black = new Color { a = 1.0f };
        public static readonly Color white = new Color { r = 1.0f, g = 1.0f, b = 1.0f, a = 1.0f };

        /// <summary>
        /// 0 to 3 are r, g, b and a.
        /// </summary>
        public float this[int index]
        {
            get
            {
                switch (index)
                {
                    case 0: return r;
                    case 1: return g;
                    case 2: return b;
                    case 3: return a;
                }
                throw new IndexOutOfRangeException("Color index " + index);
            }
            set
            {
                switch (index)
                {
                    case 0: r = value; break;
                    case 1: g = value; break;
                    case 2: b = value; break;
                    case 3: a = value; break;
                    default: throw new IndexOutOfRangeException("Color index " + index);
                }
            }
        }
    }

    public static class Mathf
    {
        /// <summary>
        /// True when the two differ by less than a millionth of the larger one, or by a few float
        /// epsilons near zero.
        /// </summary>
        public static bool Approximately(float a, float b)
        {
            return Math.Abs(b - a) < Math.Max(1e-6f * Math.Max(Math.Abs(a), Math.Abs(b)), float.Epsilon * 8.0f);
        }

        public static int Max(int a, int b)
        {
            return Math.Max(a, b);
        }
    }
}
