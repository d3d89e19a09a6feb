/*
 * Command 48, carrying a claim id and a missed flag. TD writes the id then the flag. The buffer
 * constructor reads them in the same order with KB and DB. GE returns 150. There is no ToString
 * override.
 */
using System;

using Dalvitro.Unity.TTT.Runtime;

namespace A {
    public sealed class MGE : KEE {

        // Fields (Private)

        ushort claimId;
        Boolean missed;

        // Constructors

        public MGE (ushort claimId, Boolean missed) {
            set_DF (claimId);
            set_FF (missed);
        }

        /// <summary>
        /// Reads from offset 0. The claim id comes first and the flag second, matching TD.
        /// </summary>
        public MGE (byte [] pCommand) {
            var reader = new NLE (pCommand, 0);
            set_DF (reader.KB ());
            set_FF (reader.DB ());
        }

        // Properties (Public)

        public override byte RD {
            get {
                return 48;
            }
        }

        public ushort get_DF() {
            return claimId;
        }

        private void set_DF(ushort value) {
            claimId = value;
        }

        public Boolean get_FF() {
            return missed;
        }
		
        private void set_FF(Boolean value) {
            missed = value;
        }

        // Properties (Protected)

        protected override Int32? GE {
            get {
                return (Int32?)150;
            }
        }

        // Methods (Protected)

        protected override Byte [] TD () {
            // Chains the flag after the id. Changing this order would require the same change in
            // the buffer constructor.
            return NME.MME.EB (NME.AB (get_DF ()).CB (get_FF ()));
        }
    }
}
