/*
 * Holds two floats and a flag, and travels as two int16 fixed-point values at a scale of 1000
 * followed by a flag byte. Equality and hashing compare all three fields by value, so two messages
 * built from the same decoded bytes compare equal.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using System;

    /// <summary>
    ///     Used to store information about the ball hitting the table after a stroke
    /// </summary>
    public sealed class IME : ZEE,
                              IEquatable<IME>
    {
        public IME( float velocity, float normalizedPosition, bool auto)
        {
            NG = velocity;
            OG = normalizedPosition;
            MG = auto;
        }

        public IME( byte[] raw)
        {
            var reader = new DME( raw, 0);

            // NG of 1.2345 is written as (short)1234.5, which is 1234, and is read back as 1.234.
            // Values are truncated toward zero and must stay within about ±32.767 to fit a short.
            NG = reader.GB() / 1000f;
            OG = reader.GB() / 1000f;
            // The flag is bit 0 of the byte that follows the two shorts.
            MG = reader.DB();
        }


        public override byte RD => 9;

        public bool MG
        {
            get;
            private set;
        }

        /// <summary>
        ///     Ball's local velocity upon hitting the table
        /// </summary>
        public float NG
        {
            get;
            private set;
        }

        /// <summary>
        ///     Normalised position for where the ball has hit the table
        /// </summary>
        public float OG
        {
            get;
            private set;
        }

        public bool Equals( IME other)
        {
            if( ReferenceEquals( null, other)) return false;
            if( ReferenceEquals( this, other)) return true;

            // The floats are compared exactly, so a locally built instance may differ from its own
            // round-tripped copy, because encoding drops digits past the third decimal.
            return MG.Equals( other.MG) && NG == other.NG && OG == other.OG;
        }

        public override bool Equals( object obj)
        {
            if( ReferenceEquals( null, obj)) return false;
            if( ReferenceEquals( this, obj)) return true;
            if( obj.GetType() != GetType()) return false;

            return Equals( ( IME) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = MG.GetHashCode();
                // Multiplying by the prime 397 before each XOR makes the hash depend on field
                // order, so swapped NG and OG values usually hash differently.
                hashCode = hashCode * 397 ^ NG.GetHashCode();
                hashCode = hashCode * 397 ^ OG.GetHashCode();

                return hashCode;
            }
        }

        protected override byte[] TD()
        {
            // The write order here (NG, OG, then the flag) is the order the byte constructor reads
            // back.
            return DNE.AB(( short)( NG * 1_000f))
                    .CB(( short)( OG * 1_000f))
                    .CB( MG)
                    .DB();
        }

        public override string ToString()
        {
            // Returns a fixed label, so no field values appear in logs.
            return "BallTableContactMarkerMessage";
        }
    }
}
