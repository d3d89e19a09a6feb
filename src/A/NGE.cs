/*
 * Command 53, carrying one unsigned hit rate. It is read with NLE's MB and written with NME.AB. It
 * overrides neither GE nor ToString, so the KEE versions apply.
 */
using System;

using Dalvitro.Unity.TTT.Runtime;

namespace A {
    public sealed class NGE : KEE {

        // Fields (Private)

        uint hitRate;

        // Constructors

        public NGE (uint hitRate) {
            set_GF (hitRate);
        }

        public NGE (byte [] buffer) {
            var reader = new NLE (buffer, 0);
            // Reads the single field from offset 0.
            set_GF (reader.MB ());
        }

        // Properties (Public)

        public override byte RD {
            get {
                return 53;
            }
        }

        public uint get_GF() {
            return hitRate;
        }
		
        private void set_GF(uint value) {
            hitRate = value;
        }

        // Methods (Protected)

        protected override Byte [] TD () {
            // Writes the hit rate as the only field.
            return NME.MME.EB (NME.AB (get_GF ()));
        }
    }
}
