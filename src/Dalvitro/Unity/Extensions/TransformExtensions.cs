/*
 * Chainable setters for an IInstance's position, rotation and scale: each reads the current value,
 * swaps in one or all components, assigns the whole value back and returns the same instance. Both
 * Position and LocalPosition forms are offered, likewise for rotation, and rotations are given as
 * Euler angles in degrees via Quaternion.Euler.
 */
namespace Dalvitro.Unity.Extensions
{
    using System;

    using Dalvitro.Unity.Widgets;

    using UnityEngine;

    public static class TransformExtensions
    {
        public static IInstance SetLocalPositionX(this IInstance i, float x)
        {
            // The vector is read whole and rebuilt because p is a copy; changing p alone would
            // leave the instance untouched.
            var p = i.LocalPosition;
            i.LocalPosition = new Vector3(x, p.y, p.z);
            return i;
        }

        public static IInstance SetLocalPositionY(this IInstance i, float y)
        {
            var p = i.LocalPosition;
            i.LocalPosition = new Vector3(p.x, y, p.z);
            return i;
        }

        public static IInstance SetLocalPositionZ(this IInstance i, float z)
        {
            var p = i.LocalPosition;
            i.LocalPosition = new Vector3(p.x, p.y, z);
            return i;
        }

        public static IInstance SetPosition(this IInstance i, float x, float y, float z)
        {
            // Replaces the whole Position at once, without reading the old value.
            i.Position = new Vector3(x, y, z);
            return i;
        }

        public static IInstance SetPositionX(this IInstance i, float x)
        {
            var p = i.Position;
            i.Position = new Vector3(x, p.y, p.z);
            return i;
        }

        public static IInstance SetPositionY(this IInstance i, float y)
        {
            var p = i.Position;
            i.Position = new Vector3(p.x, y, p.z);
            return i;
        }

        public static IInstance SetPositionY(this IInstance i, Func<float, float> set)
        {
            // The delegate receives i.Y, so y => y + 1 sets Position.y to one more than that
            // value.
            var y = set(i.Y);
            return i.SetPositionY(y);
        }

        public static IInstance SetPositionZ(this IInstance i, float z)
        {
            var p = i.Position;
            i.Position = new Vector3(p.x, p.y, z);
            return i;
        }

        public static IInstance SetLocalRotation(this IInstance i, float x, float y, float z)
        {
            // Quaternion.Euler rotates about z, then x, then y, so (90, 90, 0) differs from
            // turning about y first.
            i.LocalRotation = Quaternion.Euler(x, y, z);
            return i;
        }

        public static IInstance SetLocalRotationX(this IInstance i, float x)
        {
            // eulerAngles reports each axis in the 0 to 360 range, so an axis set to -90 reads
            // back as 270; the rebuilt rotation is equivalent, but the untouched axes may come
            // back as different numbers for the same orientation.
            var p = i.LocalRotation.eulerAngles;
            i.LocalRotation = Quaternion.Euler(x, p.y, p.z);
            return i;
        }

        public static IInstance SetLocalRotationY(this IInstance i, float y)
        {
            var p = i.LocalRotation.eulerAngles;
            i.LocalRotation = Quaternion.Euler(p.x, y, p.z);
            return i;
        }

        public static IInstance SetLocalRotationZ(this IInstance i, float z)
        {
            var p = i.LocalRotation.eulerAngles;
            i.LocalRotation = Quaternion.Euler(p.x, p.y, z);
            return i;
        }

        public static IInstance SetLocalScale(this IInstance i, float x, float y, float z)
        {
            i.LocalScale = new Vector3(x, y, z);
            return i;
        }

        public static IInstance SetLocalScaleX(this IInstance i, float x)
        {
            // SetX returns a new vector, so the result must be assigned back to LocalScale.
            i.LocalScale = i.LocalScale.SetX(x);
            return i;
        }

        public static IInstance SetLocalScaleY(this IInstance i, float y)
        {
            i.LocalScale = i.LocalScale.SetY(y);
            return i;
        }

        public static IInstance SetLocalScaleZ(this IInstance i, float z)
        {
            i.LocalScale = i.LocalScale.SetZ(z);
            return i;
        }

        public static IInstance SetRotation(this IInstance i, float x, float y, float z)
        {
            i.Rotation = Quaternion.Euler(x, y, z);
            return i;
        }

        public static IInstance SetRotationX(this IInstance i, float x)
        {
            // Same read-modify-write as the local form, applied to Rotation instead of
            // LocalRotation.
            var p = i.Rotation.eulerAngles;
            i.Rotation = Quaternion.Euler(x, p.y, p.z);
            return i;
        }

        public static IInstance SetRotationY(this IInstance i, float y)
        {
            var p = i.Rotation.eulerAngles;
            i.Rotation = Quaternion.Euler(p.x, y, p.z);
            return i;
        }

        public static IInstance SetRotationZ(this IInstance i, float z)
        {
            var p = i.Rotation.eulerAngles;
            i.Rotation = Quaternion.Euler(p.x, p.y, z);
            return i;
        }
    }
}
