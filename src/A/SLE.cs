/*
 * Carries a z value, a y value and a contact flag, sent as two Int16 thousandths and one bit byte,
 * with value equality over all three fields.
 */
using System;
using UnityEngine;

namespace A
{
    public sealed class SLE : JEE, IEquatable<SLE>
    {
        private bool contact;
        private float z;
        private float y;

        public SLE(float z, float y, bool contact)
        {
            NG = z;
            OG = y;
            MG = contact;
        }

        public SLE(byte[] data)
        {
            NLE reader = new NLE(data);

            // Each coordinate is two bytes holding thousandths; the flag follows as bit 0 of the
            // next byte.
            NG = reader.GB() / 1000f;
            OG = reader.GB() / 1000f;
            MG = reader.DB();
        }

        public override byte RD => 9;

        public bool MG
        {
            get { return contact; }
            private set { contact = value; }
        }

        public float NG
        {
            get { return z; }
            private set { z = value; }
        }

        public float OG
        {
            get { return y; }
            private set { y = value; }
        }

        public bool Equals(SLE other)
        {
            if (ReferenceEquals(null, other)) return false;
            if (ReferenceEquals(this, other)) return true;
            // Floats compare exactly, so a copy built from bytes may differ from the original: a z
            // of 0.1234 is sent as 123 and reads back as 0.123.
            return MG.Equals(other.MG) && NG == other.NG && OG == other.OG;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((SLE) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                int result = MG.GetHashCode();
                result = (result * 397) ^ NG.GetHashCode();
                result = (result * 397) ^ OG.GetHashCode();
                return result;
            }
        }

        protected override byte[] TD()
        {
            // The cast truncates toward zero and only fits values up to about ±32.767. Unlike most
            // messages here, the chain's DB result is returned without NME.MME.EB.
            return NME.AB((short) (NG * 1000f)).CB((short) (OG * 1000f)).CB(MG).DB();
        }

        public override string ToString()
        {
            return "BallTableContactMarkerMessage";
        }
    }
}
