/*
 * Carries one moveBack flag as a single byte, 1 for true and 0 for false, with equality decided by
 * that flag alone.
 */
using System;

namespace A
{
    public sealed class ULE : JEE, IEquatable<ULE>
    {
        private bool moveBack;

        public ULE(bool moveBack)
        {
            RG = moveBack;
        }

        public ULE(byte[] data)
        {
            // Only the value 1 counts as true; any other byte reads as false, and an empty array
            // throws.
            RG = data[0] == 1;
        }

        public override byte RD => 28;

        public bool RG
        {
            get { return moveBack; }
            private set { moveBack = value; }
        }

        public bool Equals(ULE other)
        {
            if (ReferenceEquals(null, other)) return false;
            if (ReferenceEquals(this, other)) return true;
            return RG.Equals(other.RG);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((ULE) obj);
        }

        /// <summary>
        /// Matches Equals, which compares only RG, so equal messages share a hash.
        /// </summary>
        public override int GetHashCode()
        {
            return RG.GetHashCode();
        }

        protected override byte[] TD()
        {
            return new[]
            {
                RG ? (byte) 1 : (byte) 0
            };
        }

        /// <summary>
        /// Returns a fixed name rather than the flag value.
        /// </summary>
        public override string ToString()
        {
            return "CameraBallRetreatMessage";
        }
    }
}
