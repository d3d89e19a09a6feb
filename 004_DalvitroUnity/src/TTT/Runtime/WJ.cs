using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Layer index wrapper with value equality, so two instances with the same index compare equal.
    /// </summary>
    public sealed class WJ : IEquatable<WJ>
    {
        public WJ(int layer = 0)
        {
            this.BB = layer;
        }

        /// <summary>
        /// Throws if no layer has that name, rather than keeping the unknown-name value of -1.
        /// </summary>
        public WJ(string layerName)
        {
            this.BB = NameToLayer(layerName);
        }

        public int BB
        { get; private set; }

        #region IEquatable<WJ> implementation

         public bool Equals(WJ other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }

            return other.BB == BB;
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
            // Exact type check; since the class is sealed this only rejects other types.
            if (obj.GetType() != typeof(WJ))
            {
                return false;
            }
            return Equals((WJ)obj);
        }
        
        public override int GetHashCode()
        {
            unchecked {
            return BB;
            }
        }

        #endregion
        #region Operators

        /// <summary>
        /// Goes through object.Equals, so two nulls are equal and one null is not.
        /// </summary>
        public static bool operator ==(WJ a, WJ b)
        {
            return object.Equals(a, b);
        }

        public static bool operator !=(WJ a, WJ b)
        {
            return !object.Equals(a, b);
        }

        /// <summary>
        /// Throws on null because the property is read from it.
        /// </summary>
        public static implicit operator int(WJ a)
        {
            return a.BB;
        }

        public static bool CB(WJ a, WJ b)
        {
            return a == b;
        }

        public static int EB(WJ a)
        {
            return a;
        }

        #endregion

        #region Static methods

        public override string ToString()
        {
            return JK.BB("Layer {0} [{1}]", new object[] { BB, UnityEngine.LayerMask.LayerToName(BB) });
        }

        private static int NameToLayer(string layerName)
        {
            int layer = UnityEngine.LayerMask.NameToLayer(layerName);
            if (layer == -1) throw new InvalidOperationException("Could no find layer named " + layerName);
            return layer;
        }
        #endregion
    }
}
