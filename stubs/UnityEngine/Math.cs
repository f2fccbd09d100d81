// Stand-in for the Unity engine (UnityEngine): the vector, colour and smoothing math the scripts use.
using System;
using System.Globalization;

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

        public static Vector3 one
        {
            get { return new Vector3(1f, 1f, 1f); }
        }

        public float magnitude
        {
            get { return (float)Math.Sqrt(x * x + y * y + z * z); }
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public static Vector3 operator *(Vector3 a, float d)
        {
            return new Vector3(a.x * d, a.y * d, a.z * d);
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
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
    }

    public static class Mathf
    {
        /// <summary>
        /// Moves current toward target as a critically damped spring of frequency 2 / smoothTime,
        /// solved exactly over Time.deltaTime. It never passes the target, and once the distance
        /// is below what a float can hold it lands on the target exactly.
        /// </summary>
        public static float SmoothDamp(float current, float target, ref float currentVelocity, float smoothTime)
        {
            double omega = 2.0 / Math.Max(0.0001, smoothTime);
            double dt = Time.deltaTime;
            double offset = current - target;
            double decay = Math.Exp(-omega * dt);
            double drift = (currentVelocity + omega * offset) * dt;
            double newOffset = (offset + drift) * decay;
            double newVelocity = (currentVelocity - omega * drift) * decay;

            if (offset * newOffset <= 0)
            {
                newOffset = 0;
                newVelocity = 0;
            }

            currentVelocity = (float)newVelocity;
            return (float)(target + newOffset);
        }
    }
}
