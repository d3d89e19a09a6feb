/*
 * Command 56, carrying one bool. It is read with DB and written with NME.AB. GE returns 3000, well
 * above the 100 to 200 used by the other commands here.
 */
using System;

using Dalvitro.Unity.TTT.Runtime;

namespace A {
    public sealed class UGE : KEE {

        // Fields (Private)

        bool canBeHost;

        // Constructors

        public UGE (bool canBeHost) {
            set_IF (canBeHost);
        }

        public UGE (byte [] buffer) {
            var reader = new NLE (buffer, 0);
            // The flag is the only field, read from offset 0.
            set_IF (reader.DB ());
        }

        // Properties (Public)

        public override byte RD {
            get {
                return 56;
            }
        }

        public bool get_IF() {
            return canBeHost;
        }
		
        private void set_IF(bool value) {
            canBeHost = value;
        }

        // Properties (Protected)

        protected override Int32? GE {
            get {
                return (Int32?)3000;
            }
        }

        // Methods (Protected)

        protected override Byte [] TD () {
            // Writes the flag as the only field.
            return NME.MME.EB (NME.AB (get_IF ()));
        }
    }
}
