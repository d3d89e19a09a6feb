/*
 * Extension helpers that return a new Vector3 with one component replaced or transformed, leaving
 * the other two untouched. Because Vector3 is a struct, the input value is never modified. FlipXZ
 * negates x and z through lazily cached delegates, and ToRotation treats the vector as Euler
 * angles in degrees.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public static class Vector3Ext 
    {
        /// <summary>
        /// Created on the first FlipXZ call and reused afterwards.
        /// </summary>
        private static Func<float, float> _negateX;

        private static Func<float, float> _negateZ;

        /// <summary>
        /// Mirrors through the vertical axis; for example, (1, 2, 3) becomes (-1, 2, -3).
        /// </summary>
        public static Vector3 FlipXZ(this Vector3 that)
        {
            Vector3 vector = that;
            if (_negateX == null)
            {
                _negateX = new Func<float, float>(NegateX);
            }
            Vector3 vector2 = vector.WithX(_negateX);
            if (_negateZ == null)
            {
                _negateZ = new Func<float, float>(NegateZ);
            }
            return vector2.WithZ(_negateZ);
        }

        /// <summary>
        /// Passes the three components to func and returns whatever vector it builds.
        /// </summary>
        public static Vector3 Map(this Vector3 that, Func<float, float, float, Vector3> func)
        {
            return func(that.x, that.y, that.z);
        }

        public static Vector3 WithX(this Vector3 that, Func<float, float> func)
        {
            return new Vector3(func(that.x), that.y, that.z);
        }

        public static Vector3 WithX(this Vector3 that, float x)
        {
            return new Vector3(x, that.y, that.z);
        }

        public static Vector3 WithY(this Vector3 that, float y)
        {
            return new Vector3(that.x, y, that.z);
        }

        public static Vector3 WithY(this Vector3 that, Func<float, float> func)
        {
            return new Vector3(that.x, func(that.y), that.z);
        }

        public static Vector3 WithZ(this Vector3 that, float z)
        {
            return new Vector3(that.x, that.y, z);
        }

        public static Vector3 WithZ(this Vector3 that, Func<float, float> func)
        {
            return new Vector3(that.x, that.y, func(that.z));
        }

        /// <summary>
        /// The components are read as degrees about the x, y and z axes.
        /// </summary>
        public static Quaternion ToRotation(this Vector3 that)
        {
            return Quaternion.Euler(that);
        }

        private static float NegateX(float n)
        {
            return n * -1f;
        }

        private static float NegateZ(float n)
        {
            return n * -1f;
        }
    }
}
