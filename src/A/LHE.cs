/*
 * LHE holds one boolean, HF, which is set directly or through the OEE byte-array constructor. GE
 * reads HF with KJE.DB and HE writes it with HKE.CB, keeping the encoding symmetric.
 */
using System.Diagnostics.CodeAnalysis;
using Dalvitro.Unity.TTT.Runtime;

namespace A {
    public sealed class LHE : OEE
    {
        private bool flag;
        public LHE(bool value)
        {
            HF = value;
        }
        /// <summary>
        /// There is no body here, so any assignment of HF from data is left to the OEE constructor.
        /// </summary>
        public LHE(byte[] data) : base(data)
        {
        }
        public bool HF
        {
            get
            {
                return flag;
            }
            private set
            {
                flag = value;
            }
        }
        public override byte QD
        {
            get
            {
                return 40;
            }
        }
        protected override void GE(KJE reader)
        {
            HF = reader.DB();
        }
        protected override void HE(HKE writer)
        {
            writer.CB(HF);
        }
    }
}
