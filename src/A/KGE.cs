/*
 * Command 51, carrying a ushort claim id. It is built either from a value or by reading a buffer
 * with NLE. TD writes the id through NME.AB and encodes it with NME.MME.EB. The buffer constructor
 * must read fields in the same order TD writes them. GE returns 100 for this command.
 */
using System;

using Dalvitro.Unity.TTT.Runtime;

namespace A {
    public sealed class KGE : KEE {

        // Fields (Private)

        private ushort claimId;

        // Constructors

        public KGE (ushort claimId) {
            set_DF (claimId);
        }

        public KGE (byte [] buffer) {
            // Reads from offset 0. The buffer is expected to hold only the encoded claim id.
            var reader = new NLE (buffer, 0);
            set_DF (reader.EB ());
        }

        // Properties (Public)

        public override byte RD {
            get {
                return 51;
            }
        }

        public ushort get_DF() {
            return claimId;
        }
		
        private void set_DF(ushort value) {
            claimId = value;
        }

        // Properties (Protected)

        protected override Int32? GE {
            get {
                return (Int32?)100;
            }
        }

        // Methods (Public)

        public override String ToString () {
            // Formats with JK.BB. The label text is fixed and does not depend on RD.
            return JK.BB (
                "GlassTableClaimTargetCommand:\r\n    ClaimId:  {0}",
                get_DF ()
            );
        }

        // Methods (Protected)

        protected override Byte [] TD () {
            // Writes the claim id as the only field.
            return NME.MME.EB (NME.AB (get_DF ()));
        }
    }
}
