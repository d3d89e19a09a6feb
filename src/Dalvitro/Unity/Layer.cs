/*
 * Wraps a Unity layer index as a value object, built either from an index or from a layer name. A
 * name lookup that finds nothing (-1) throws InvalidOperationException. Equality and hashing use
 * only Value, and the implicit int conversion lets a Layer be passed wherever Unity expects a
 * layer number.
 */
using System;
using Dalvitro.Unity.Extensions;

namespace Dalvitro.Unity
{
    public class Layer : IEquatable<Layer>
    {
        public Layer(int value = 0)
        {
            Value = value;
        }

        public Layer(string name)
        {
            Value = NameToLayer(name);
        }

        public int Value { get; private set; }

        public bool Equals(Layer other)
        {
            if (ReferenceEquals(null, other)) return false;
            if (ReferenceEquals(this, other)) return true;
            return other.Value == Value;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Exact type test, so a subclass instance with the same Value is never equal.
            if (obj.GetType() != typeof(Layer)) return false;
            return Equals((Layer)obj);
        }

        public override int GetHashCode()
        {
            return Value;
        }

        public static bool operator ==(Layer left, Layer right)
        {
            // The static object.Equals handles null on either side: two nulls are equal, one null
            // is not.
            return Equals(left, right);
        }

        public static bool operator !=(Layer left, Layer right)
        {
            return !Equals(left, right);
        }

        public static implicit operator int(Layer layer)
        {
            // Converting a null Layer throws NullReferenceException.
            return layer.Value;
        }

        public override string ToString()
        {
            return "Layer {0} [{1}]".Fill(Value, UnityEngine.LayerMask.LayerToName(Value));
        }

        private static int NameToLayer(string name)
        {
            var layer = UnityEngine.LayerMask.NameToLayer(name);
            if (layer == -1)
            {
                throw new InvalidOperationException("Could no find layer named " + name);
            }

            return layer;
        }
    }
}
