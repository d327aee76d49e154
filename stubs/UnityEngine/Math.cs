// Stand-in for the Unity engine's math types (not the engine): only the members the scripts call.
using System;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x; this.y = y; this.z = z;
        }

        public static Vector3 zero => new Vector3(0, 0, 0);
        public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
        public Vector3 normalized => magnitude > 1e-5f ? this * (1 / magnitude) : zero;

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float f) => new Vector3(a.x * f, a.y * f, a.z * f);

        public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;

        public static float Angle(Vector3 from, Vector3 to)
        {
            Vector3 a = from.normalized, b = to.normalized;
            float d = a.x * b.x + a.y * b.y + a.z * b.z;
            return (float)(Math.Acos(Math.Clamp(d, -1, 1)) * 180 / Math.PI);
        }

        public override string ToString() => $"({x:0.0}, {y:0.0}, {z:0.0})";
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x; this.y = y;
        }
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x; this.y = y; this.z = z; this.w = w;
        }

        public static Quaternion identity => new Quaternion(0, 0, 0, 1);

        /// <summary>Yaw about Y, then pitch about X, so the result has no roll.</summary>
        public static Quaternion LookRotation(Vector3 forward)
        {
            double yaw = Math.Atan2(forward.x, forward.z) / 2;
            double pitch = Math.Atan2(-forward.y, Math.Sqrt(forward.x * forward.x + forward.z * forward.z)) / 2;
            float cy = (float)Math.Cos(yaw), sy = (float)Math.Sin(yaw), cp = (float)Math.Cos(pitch), sp = (float)Math.Sin(pitch);
            return new Quaternion(cy * sp, sy * cp, -sy * sp, cy * cp);
        }

        /// <summary>Rotates v; a quaternion left unnormalized by a script is normalized first.</summary>
        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            float n = (float)Math.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
            float x = q.x / n, y = q.y / n, z = q.z / n, w = q.w / n;
            Vector3 u = new Vector3(x, y, z);
            Vector3 t = Cross(u, v) * 2;
            return v + t * w + Cross(u, t);
        }

        static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x; this.y = y; this.width = width; this.height = height;
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a = 1)
        {
            this.r = r; this.g = g; this.b = b; this.a = a;
        }

        public static Color white => new Color(1, 1, 1);
        public static Color black => new Color(0, 0, 0);
        public static Color red => new Color(1, 0, 0);
    }

    public static class Random
    {
        static readonly System.Random source = new System.Random();

        /// <summary>The max is left out.</summary>
        public static int Range(int min, int max) => source.Next(min, max);

        public static float Range(float min, float max) => min + (float)source.NextDouble() * (max - min);
    }
}
