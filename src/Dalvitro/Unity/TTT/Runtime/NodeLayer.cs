/*
 * Wraps a Unity layer index with value equality, so two instances for layer 8 compare equal and
 * hash alike, and converts implicitly to int where Unity expects a layer number. It can be built
 * from an index or from a layer name, and an unknown name throws rather than yielding -1.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class NodeLayer : IEquatable<NodeLayer>
    {
        /// <summary>
        /// No range check here; the default is layer 0.
        /// </summary>
        public NodeLayer(int layer = 0)
        {
            this.Value = layer;
        }

        /// <summary>
        /// Throws InvalidOperationException when Unity knows no layer by that name.
        /// </summary>
        public NodeLayer(string layerName)
        {
            this.Value = NameToLayer(layerName);
        }

        public int Value
        { get; private set; }

        #region IEquatable<WJ> implementation

         public bool Equals(NodeLayer other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }

            return other.Value == Value;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            // Requires the exact NodeLayer type.
            if (obj.GetType() != typeof(NodeLayer))
            {
                return false;
            }
            return Equals((NodeLayer)obj);
        }
        
        /// <summary>
        /// Returns the layer index itself, matching Equals, which compares only Value.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked {
            return Value;
            }
        }

        #endregion
        #region Operators

        /// <summary>
        /// object.Equals handles nulls first: two nulls are equal and one null is not; otherwise
        /// this type's Equals(object) decides.
        /// </summary>
        public static bool operator ==(NodeLayer a, NodeLayer b)
        {
            return object.Equals(a, b);
        }

        public static bool operator !=(NodeLayer a, NodeLayer b)
        {
            return !object.Equals(a, b);
        }

        /// <summary>
        /// A null NodeLayer makes this throw NullReferenceException.
        /// </summary>
        public static implicit operator int(NodeLayer a)
        {
            return a.Value;
        }

        public static bool CB(NodeLayer a, NodeLayer b)
        {
            return a == b;
        }

        /// <summary>
        /// Goes through the implicit conversion above.
        /// </summary>
        public static int EB(NodeLayer a)
        {
            return a;
        }

        #endregion

        #region Static methods

        /// <summary>
        /// Shows the index followed, in brackets, by the name that LayerMask.LayerToName gives it.
        /// </summary>
        public override string ToString()
        {
            return StringHelpers.Fill("Layer {0} [{1}]", new object[] { Value, UnityEngine.LayerMask.LayerToName(Value) });
        }

        private static int NameToLayer(string layerName)
        {
            // Unity returns -1 for an unknown name, which is the value checked below.
            int layer = UnityEngine.LayerMask.NameToLayer(layerName);
            if (layer == -1) throw new InvalidOperationException("Could no find layer named " + layerName);
            return layer;
        }
        #endregion
    }
}
