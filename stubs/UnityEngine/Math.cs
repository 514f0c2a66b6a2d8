// Stand-in for the Unity engine: vectors, rotations and numbers. The rotation math is handed on to
// System.Numerics.
using System;
using Numerics = System.Numerics;

namespace UnityEngine
{
    /// <summary>
    /// A point or direction in the left-handed world, with +z forward and +y up.
    /// </summary>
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

        public static Vector3 zero => new Vector3(0, 0, 0);

        public float magnitude => MathF.Sqrt(x * x + y * y + z * z);

        public Vector3 normalized => magnitude > 1e-5f ? this / magnitude : zero;

        public void Normalize()
        {
            this = normalized;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        public static Vector3 operator *(float d, Vector3 a) => a * d;

        public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);

        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    /// <summary>
    /// A rotation; a * b turns by b first, then by a.
    /// </summary>
    public struct Quaternion
    {
        private Numerics.Quaternion value;

        private Quaternion(Numerics.Quaternion value)
        {
            this.value = value;
        }

        public static Quaternion identity => new Quaternion(Numerics.Quaternion.Identity);

        public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
        {
            return new Quaternion(Numerics.Quaternion.Slerp(a.value, b.value, Math.Clamp(t, 0, 1)));
        }

        /// <summary>
        /// Faces +z along forward with y up; a zero vector gives identity.
        /// </summary>
        public static Quaternion LookRotation(Vector3 forward)
        {
            var f = forward.normalized;
            if (f.magnitude == 0)
            {
                return identity;
            }
            return new Quaternion(Numerics.Quaternion.CreateFromYawPitchRoll(MathF.Atan2(f.x, f.z), -MathF.Asin(f.y), 0));
        }

        public static Quaternion AngleAxis(float angle, Vector3 axis)
        {
            var n = Numerics.Vector3.Normalize(new Numerics.Vector3(axis.x, axis.y, axis.z));
            return new Quaternion(Numerics.Quaternion.CreateFromAxisAngle(n, angle * MathF.PI / 180));
        }

        /// <summary>
        /// Degrees between two rotations.
        /// </summary>
        public static float Angle(Quaternion a, Quaternion b)
        {
            var dot = Math.Min(Math.Abs(Numerics.Quaternion.Dot(a.value, b.value)), 1);
            return 2 * MathF.Acos(dot) * 180 / MathF.PI;
        }

        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(a.value * b.value);

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            var r = Numerics.Vector3.Transform(new Numerics.Vector3(v.x, v.y, v.z), q.value);
            return new Vector3(r.X, r.Y, r.Z);
        }
    }

    /// <summary>
    /// Float math in the engine's names.
    /// </summary>
    public static class Mathf
    {
        public const float PI = MathF.PI;

        public static float Cos(float f) => MathF.Cos(f);

        public static float Sin(float f) => MathF.Sin(f);
    }

    /// <summary>
    /// The engine's shared random numbers.
    /// </summary>
    public static class Random
    {
        private static readonly System.Random random = new System.Random();

        /// <summary>
        /// A number from 0 to 1.
        /// </summary>
        public static float value => (float)random.NextDouble();

        public static float Range(float min, float max) => min + value * (max - min);
    }

    /// <summary>
    /// A colour for debug lines.
    /// </summary>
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

        public static Color magenta => new Color(1, 0, 1, 1);

        public static Color yellow => new Color(1, 0.92f, 0.016f, 1);
    }
}
