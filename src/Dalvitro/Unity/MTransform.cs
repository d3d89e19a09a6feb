/*
 * An immutable snapshot value. The properties are set only in the constructor, and equality
 * compares the three parts with Unity's == operators.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity
{
    /// <summary>
    /// A transform's position, rotation and local scale at one moment; equal when all three are.
    /// </summary>
    public struct MTransform : IEquatable<MTransform>
    {
        public MTransform(Vector3 position, Quaternion rotation, Vector3 localScale)
            : this()
        {
            Position = position;
            Rotation = rotation;
            LocalScale = localScale;
        }

        public Vector3 Position { get; private set; }

        public Quaternion Rotation { get; private set; }

        public Vector3 LocalScale { get; private set; }

        public bool Equals(MTransform other)
        {
            return Position == other.Position && Rotation == other.Rotation && LocalScale == other.LocalScale;
        }

        public override bool Equals(object obj)
        {
            // A boxed MTransform is compared part by part; any other object, or null, is unequal.
            return obj is MTransform && Equals((MTransform)obj);
        }

        public override int GetHashCode()
        {
            return Position.GetHashCode() ^ Rotation.GetHashCode() ^ LocalScale.GetHashCode();
        }
    }
}
