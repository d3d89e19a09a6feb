/*
 * Command 52, carrying one unsigned score. It is read from a buffer with MB and written with
 * NME.AB, then encoded by NME.MME.EB. GE returns 200, and ToString prints the score.
 */
using System;

using Dalvitro.Unity.TTT.Runtime;

namespace A {
    public sealed class OGE : KEE {

        // Fields (Private)

        uint score;

        // Constructors

        public OGE (uint score) {
            set_GF (score);
        }

        public OGE (byte [] buffer) {
            var reader = new NLE (buffer, 0);
            // The score is the only field, read from offset 0.
            set_GF (reader.MB ());
        }

        // Properties (Public)

        public override byte RD {
            get {
                return 52;
            }
        }

        public uint get_GF() {
            return score;
        }
		
        private void set_GF(uint value) {
            score = value;
        }

        // Properties (Protected)

        protected override Int32? GE {
            get {
                return (Int32?)200;
            }
        }

        // Methods (Public)

        public override String ToString () {
            // Formats the score with JK.BB. The label text is fixed.
            return JK.BB (
                "GlassTableTargetHitCommand:\r\n    Score:  {0}",
                get_GF ()
            );
        }

        // Methods (Protected)

        protected override Byte [] TD () {
            // Writes the score as the only field.
            return NME.MME.EB (NME.AB (get_GF ()));
        }
    }
}
