/*
 * Creates four RND entries through RND.LR, each with its own label and values, and calls KM(0f) on
 * all four before use. Dispose passes each one to UJ.AB. IB clears UL on EB, GB and HB when RK.GB
 * accepts them, and JB passes those same three to JI.SB. FB is left out of both IB and JB.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class MSB : IDisposable
    {
        public RND EB { get; private set; }

        public RND FB { get; private set; }

        public RND GB { get; private set; }

        public RND HB { get; private set; }

        public MSB()
        {
            EB = RND.LR("ContinueButton", "continue", XQ.AO.WN.HD, new QG(0f, 0f), null, 3f, 1f, (YM) 1);
            FB = RND.LR("Demo", "demo", XQ.AO.WN.ID, UG.CB(new UG(0f, 20f)), null, 1f, 1f, (YM) 0);
            GB = RND.LR("Try Button", "try", XQ.AO.WN.HD, new QG(0f, 0f), null, 3f, 1f, (YM) 2);
            HB = RND.LR("Demo Button", "demo", XQ.AO.WN.HD, new QG(0f, 0f), null, 3f, 1f, (YM) 1);

            EB.KM(0f);
            FB.KM(0f);
            GB.KM(0f);
            HB.KM(0f);
        }

        public void Dispose()
        {
            UJ.AB(EB);
            UJ.AB(FB);
            UJ.AB(GB);
            UJ.AB(HB);
        }

        public void IB()
        {
            if (RK.GB(EB))
                EB.UL = null;
            if (RK.GB(GB))
                GB.UL = null;
            if (RK.GB(HB))
                HB.UL = null;
        }

        public void JB()
        {
            JI.SB(EB);
            JI.SB(GB);
            JI.SB(HB);
        }
    }
}
