/*
 * Each helper gets its Vector3 by value, as a copy, so the caller's variable changes only when the
 * caller assigns the returned vector.
 */
using System;
using Dalvitro.Unity.Extensions;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Vector helpers under their short names; each hands on to Vector3Extensions.
    /// </summary>
    public static class VectorHelpers
    {
        public static Vector3 Abs(Vector3 v) { return v.Abs(); }

        public static Vector3 EnsureNotZero(Vector3 v) { return v.EnsureNotZero(); }

        public static Vector3 Mirror(Vector3 v) { return v.Mirror(); }

        /// <summary>
        /// This wrapper's defaults, such as precision 5, are compiled into its callers and passed
        /// on explicitly, so the extension's own defaults never apply through it.
        /// </summary>
        public static bool RoughlyEquals(Vector3 v1, Vector3 v2, int precision = 5) { return v1.RoughlyEquals(v2, precision); }

        public static Vector3 SetXYZ(Vector3 v, Func<float, float, float, Vector3> func) { return v.SetXYZ(func); }

        /// <summary>
        /// Passing a lambda chooses the Func overload, while passing a float chooses the overload
        /// that takes the value directly.
        /// </summary>
        public static Vector3 SetX(Vector3 v, Func<float, float> func) { return v.SetX(func); }

        public static Vector3 SetX(Vector3 v, float x) { return v.SetX(x); }

        public static Vector3 SetY(Vector3 v, Func<float, float> func) { return v.SetY(func); }

        public static Vector3 SetY(Vector3 v, float y) { return v.SetY(y); }

        public static Vector3 SetZ(Vector3 v, Func<float, float> func) { return v.SetZ(func); }

        public static Vector3 SetZ(Vector3 v, float z) { return v.SetZ(z); }

        public static Quaternion ToQuaternion(Vector3 v) { return v.ToQuaternion(); }

        /// <summary>
        /// PP and PrettyPrint share parameters and defaults but call separate extension methods.
        /// </summary>
        public static string PP(Vector3 v, int precision = 5, int scale = 3) { return v.PP(precision, scale); }

        public static string PrettyPrint(Vector3 v, int precision = 5, int scale = 3) { return v.PrettyPrint(precision, scale); }
    }
}
