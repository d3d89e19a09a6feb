/*
 * KUE carries one unsigned 16-bit value, NF, which is either given directly or read from a byte
 * array with KJE.KB. SD writes NF back through KKE, so the byte-array constructor and SD must
 * agree on that single field.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Dalvitro.Unity.TTT.Runtime;

namespace A {
    public sealed class KUE : ICE
    {
        public KUE(UInt16 value)
        {
            NF = value;
        }
        public KUE(byte[] data)
        {
            KJE reader = new KJE(data);
            // Only one KB read is made, so this constructor does not consume any bytes that follow
            // the value.
            NF = reader.KB();
        }
        public override byte QD
        {
            get
            {
                return 41;
            }
        }
        private ushort number;
        public ushort NF
        {
            get
            {
                return number;
            }
            private set
            {
                number = value;
            }
        }
        protected override Byte[] SD()
        {
            return KKE.JKE.EB(KKE.AB(NF));
        }
        protected override Int32? FE
        {
            get
            {
                return 500;
            }
        }
    }
}
