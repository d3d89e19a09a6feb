/*
 * Vector3 helpers that each return a new vector or value, leaving the input as it was: per-axis
 * replacement through values or delegates, absolute values, zero avoidance, mirroring, tolerant
 * comparison and fixed-width printing.
 */
using System;

using UnityEngine;

namespace Dalvitro.Unity.Extensions
{
    public static class Vector3Extensions
    {
        public static Vector3 Abs(this Vector3 v)
        {
            return new Vector3(v.x.Abs(), v.y.Abs(), v.z.Abs());
        }

        public static float Distance(this Vector3 a, Vector3 b)
        {
            return Vector3.Distance(a, b);
        }

        public static Vector3 EnsureNotZero(this Vector3 v)
        {
            // Only exact zeros are replaced: (0, 2, -0) becomes (0.001, 2, 0.001), since -0 equals
            // 0, while 0.0001 stays as it is.
            return new Vector3(v.x == 0 ? .001f : v.x, v.y == 0 ? .001f : v.y, v.z == 0 ? .001f : v.z);
        }

        public static Vector3 Mirror(this Vector3 v)
        {
            // Negating x and z while keeping y equals a half turn about the Y axis: (1, 2, 3)
            // becomes (-1, 2, -3).
            return v.SetX(x => x*-1).SetZ(z => z*-1);
        }

        public static bool RoughlyEquals(this Vector3 v1, Vector3 v2, int precision = 5)
        {
            // Each axis is compared on its own, so with precision 2 the vectors (0.01, 0, 0) and
            // (0, 0, 0) count as equal.
            return v1.x.RoughlyEquals(v2.x, precision) && v1.y.RoughlyEquals(v2.y, precision) && v1.z.RoughlyEquals(v2.z, precision);
        }

        public static Vector3 SetXYZ(this Vector3 v, Func<float, float, float, Vector3> func)
        {
            return func(v.x, v.y, v.z);
        }

        public static Vector3 SetX(this Vector3 v, Func<float, float> func)
        {
            return new Vector3(func(v.x), v.y, v.z);
        }

        public static Vector3 SetX(this Vector3 v, float x)
        {
            return new Vector3(x, v.y, v.z);
        }

        public static Vector3 SetY(this Vector3 v, float y)
        {
            return new Vector3(v.x, y, v.z);
        }

        public static Vector3 SetY(this Vector3 v, Func<float, float> func)
        {
            return new Vector3(v.x, func(v.y), v.z);
        }

        public static Vector3 SetZ(this Vector3 v, float z)
        {
            return new Vector3(v.x, v.y, z);
        }

        public static Vector3 SetZ(this Vector3 v, Func<float, float> func)
        {
            return new Vector3(v.x, v.y, func(v.z));
        }

        public static Quaternion ToQuaternion(this Vector3 v)
        {
            return Quaternion.Euler(v);
        }

        public static string PP(this Vector3 v, int precision = 5, int scale = 3)
        {
            return v.PrettyPrint(precision, scale);
        }

        public static string PrettyPrint(this Vector3 v, int precision = 5, int scale = 3)
        {
            // At the defaults each axis uses the float format "{0,7:F3}", so 1.5 prints as "
            // 1.500" in a culture with a dot separator.
            return "({0}, {1}, {2})".Fill(v.x.PrettyPrint(precision, scale), v.y.PrettyPrint(precision, scale),
                                          v.z.PrettyPrint(precision, scale));
        }
    }
}
