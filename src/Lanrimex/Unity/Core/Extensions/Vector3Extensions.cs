/*
 * Fluent helpers that return a copy of a Vector3 with one or more components replaced or
 * transformed. Vector3 is a struct passed by value, so the receiver is never changed.
 */
using System;
using UnityEngine;

namespace Lanrimex.Unity.Core.Extensions
{
    public static class Vector3Extensions
    {
        public static Vector3 MirrorHorizontally(this Vector3 v)
        {
            // Negating x and z while keeping y is a 180-degree turn about the y axis: (1, 2, 3)
            // becomes (-1, 2, -3).
            return v.SetX(x => -x).SetZ(z => -z);
        }

        public static Vector3 SetXYZ(this Vector3 v, Func<float, float, float, Vector3> func)
        {
            // The function builds the whole result from the three components.
            return func.Invoke(v.x, v.y, v.z);
        }

        public static Vector3 SetX(this Vector3 v, Func<float, float> func)
        {
            return new Vector3(func.Invoke(v.x), v.y, v.z);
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
            return new Vector3(v.x, func.Invoke(v.y), v.z);
        }

        public static Vector3 SetZ(this Vector3 v, float z)
        {
            return new Vector3(v.x, v.y, z);
        }

        public static Vector3 SetZ(this Vector3 v, Func<float, float> func)
        {
            return new Vector3(v.x, v.y, func.Invoke(v.z));
        }

        public static Quaternion ToQuaternion(this Vector3 v)
        {
            // Components are Euler angles in degrees, as Quaternion.Euler expects.
            return Quaternion.Euler(v);
        }
    }
}
