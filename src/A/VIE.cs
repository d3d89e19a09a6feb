/*
 * VIE carries five bytes, RF, IE, JE, KE and LE, filled in that order either from arguments or by
 * five successive KJE.EB reads. SD writes them back through KKE in the same order, so both
 * constructors and SD must keep that sequence.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Dalvitro.Unity.TTT.Runtime;

namespace A {
    public sealed class VIE : ICE, OIE, NHE
    {
        public VIE(byte first, byte second, byte third, byte fourth, byte fifth)
        {
            RF = first;
            IE = second;
            JE = third;
            KE = fourth;
            LE = fifth;
        }
        public VIE(byte[] data)
        {
            KJE reader = new KJE(data);
            RF = reader.EB();
            IE = reader.EB();
            JE = reader.EB();
            KE = reader.EB();
            LE = reader.EB();
        }
        public override byte QD
        {
            get
            {
                return 20;
            }
        }
        public byte IE { get; private set; }
        public byte JE { get; private set; }
        public byte KE { get; private set; }
        public byte LE { get; private set; }
        protected override Int32? FE
        {
            get
            {
                return 1000;
            }
        }
        private byte firstByte;
        public byte RF
        {
            get
            {
                return firstByte;
            }
            private set
            {
                firstByte = value;
            }
        }
        protected override Byte[] SD()
        {
            // AB starts the chain with RF and each CB appends the next byte; fields set to 1, 2,
            // 3, 4, 5 are chained with RF=1 first and LE=5 last.
            return KKE.JKE.EB(KKE.AB(RF).CB(IE).CB(JE).CB(KE).CB(LE));
        }
    }
}
