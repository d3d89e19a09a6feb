/*
 * TME wraps an AAB profile as a message with type byte 31. The byte-array constructor reads a
 * leading profile type and builds INE for 1, JNQ for 2 and KNE for 3. INE reads nothing further,
 * and any other value leaves TG null.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class TME : ZEE
    {
        private AAB profile;

        public TME (AAB data)
        {
            TG = data;
        }

        public TME (byte[] data)
        {
            var reader = new DME (data, 0);
            var profileType = reader.EB ();
            switch (profileType) {
                case 1:
                    TG = new INE ();
                    break;
                case 2:
                    TG = new JNQ (reader);
                    break;
                case 3:
                    TG = new KNE (reader);
                    break;
            }
        }

        public AAB TG {
            get {
                return profile;
            }
            private set {
                profile = value;
            }
        }

        public override byte RD
        {
            get {
                return 31;
            }
        }

        protected override byte[] TD ()
        {
            // TG must also be an XZ, or the cast throws InvalidCastException. For a round trip,
            // the value written from TG.UB has to be one that the byte constructor's switch
            // expects.
            return DNE.CNE.EB (DNE.AB (TG.UB).CB ((XZ)TG));
        }
    }
}
