/*
 * Command 47, carrying a claim id, a target byte and a hit time. TD writes the claim id, then the
 * target, then the time as DateTime.ToBinary. The buffer constructor reads them back in that order
 * with KB, EB and HB. DateTime.FromBinary reverses ToBinary, so the time's Kind survives the round
 * trip. GE returns 200.
 */
using System;

using Dalvitro.Unity.TTT.Runtime;

namespace A {
    public sealed class LGE : KEE {

        // Fields (Private)

        private ushort claimId;
        private DateTime hitTime;
        private Byte targetId;

        // Constructors

        public LGE (ushort claimId, Byte targetId, DateTime hitTime) {
            set_DF (claimId);
            set_EF (targetId);
            set_ZE (hitTime);
        }

        public LGE (byte [] pCommand) {
            var reader = new NLE (pCommand, 0);
            set_DF (reader.KB ());
            set_EF (reader.EB ());
            // FromBinary throws on a value that ToBinary could not have produced.
            set_ZE (DateTime.FromBinary (reader.HB ()));
        }

        // Properties (Public)

        public override byte RD {
            get {
                return 47;
            }
        }

        public ushort get_DF() {
            return claimId;
        }
		
        private void set_DF(ushort value) {
            claimId = value;
        }

        public DateTime get_ZE() {
            return hitTime;
        }
		
        private void set_ZE(DateTime value) {
            hitTime = value;
        }

        // Properties (Protected)

        protected override Int32? GE {
            get {
                return (Int32?)200;
            }
        }

        public Byte get_EF() {
            return targetId;
        }

        private void set_EF(Byte value) {
            targetId = value;
        }

        // Methods (Public)

        public override String ToString () {
            // The "mm:ss.fff" format shows only minutes, seconds and milliseconds, so hours and
            // the date are left out of the text.
            return JK.BB (
                "GlassTableClaimTargetCommand:\r\n    ClaimId:  {0}\r\n    TargetId: {1}\r\n    HitTime:  {2}",
                get_DF (),
                get_EF (),
                get_ZE ().ToString ("mm:ss.fff")
            );
        }

        // Methods (Protected)

        protected override Byte [] TD () {
            // The field order here must match the order the byte-array constructor reads in, or
            // values shift into the wrong fields.
            return NME.MME.EB (NME.AB (get_DF ()).CB (get_EF ()).CB (get_ZE ().ToBinary ()));
        }
    }
}
