/*
 * Holds a vertical and a horizontal flip flag, which TB writes as two booleans in that order.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace A
{
    public sealed class VLE : TY
    {
        private bool verticalFlip;
        private bool horizontalFlip;

        public VLE(bool verticalFlip, bool horizontalFlip)
        {
            WB = verticalFlip;
            XB = horizontalFlip;
        }

        /// <summary>
        /// Reads from a shared NLE, so the flags take the next bits of that reader's current bit
        /// byte, which may already be partly used.
        /// </summary>
        public VLE(NLE reader)
        {
            WB = reader.DB();
            XB = reader.DB();
        }

        public bool WB
        {
            get { return verticalFlip; }
            private set { verticalFlip = value; }
        }

        public bool XB
        {
            get { return horizontalFlip; }
            private set { horizontalFlip = value; }
        }

        public byte[] TB()
        {
            return NME.MME.EB(NME.AB(WB).CB(XB));
        }
    }
}
