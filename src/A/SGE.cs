using System;

using Dalvitro.Unity.TTT.Runtime;

namespace A {
    /// <summary>
    /// Carries a single ushort result.
    /// </summary>
    public sealed class SGE : KEE {

        // Fields (Private)

        ushort result;

        // Constructors

        public SGE (ushort result) {
            set_PD (result);
        }

        public SGE (byte [] buffer) {
            var reader = new NLE (buffer, 0);
            // The buffer holds only the result, read from offset 0.
            set_PD (reader.KB ());
        }

        // Properties (Public)

        public override byte RD {
            get {
                return 54;
            }
        }

        public ushort get_PD() {
            return result;
        }
		
        private void set_PD(ushort value) {
            result = value;
        }

        // Properties (Protected)

        protected override Int32? GE {
            get {
                return (Int32?)200;
            }
        }

        // Methods (Protected)

        protected override Byte [] TD () {
            return NME.MME.EB (NME.AB (get_PD ()));
        }
    }
}
