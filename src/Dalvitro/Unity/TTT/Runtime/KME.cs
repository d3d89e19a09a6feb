/*
 * KME carries one boolean, RG, as a network message with type byte 28, which is the value UME.CB
 * maps back to KME. TD writes RG as a single byte and the byte-array constructor reads it back.
 * Equality and hashing depend on RG alone.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class KME : ZEE, System.IEquatable<KME>
    {
        private bool isRetreat;
        
        public KME (bool retreat)
        {
            RG = retreat;
        }

        /// <summary>
        /// Only a first byte of exactly 1 gives true. A 0 or any other value gives false, and later
        /// bytes are ignored. The array needs at least one element.
        /// </summary>
        public KME (byte [] data)
        {
            RG = data [0] == 1;
        }

        public override byte RD
        {
            get {
                return 28;
            }
        }

        public bool RG { 
            get {
                return isRetreat;
            }
            private set {
                isRetreat = value;
            }
        }

        public bool Equals (KME other)
        {
            if (ReferenceEquals (null, other)) {
                return false;
            }
            if (ReferenceEquals (this, other)) {
                return true;
            }
            return RG.Equals (other.RG);
        }

        public override bool Equals (object obj)
        {
            if (ReferenceEquals (null, obj)) {
                return false;
            }
            if (ReferenceEquals (this, obj)) {
                return true;
            }
            if (obj.GetType () != GetType ()) {
                return false;
            }
            return Equals ((KME)obj);
        }

        public override int GetHashCode ()
        {
            return RG.GetHashCode ();
        }

        protected override byte[] TD ()
        {
            return new byte[]{RG ? (byte)1 : (byte)0};
        }

        public override string ToString ()
        {
            return "CameraBallRetreatMessage";
        }
    }
}
