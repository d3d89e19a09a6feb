/*
 * Left meter. It uses LBE for the bars under overFill_L and powerEdge_scaleZ_L as the edge, and
 * gives both the material. EB sets the edge's GM from TWF.DB with 66 and 584, along with its
 * visibility and YJ.OB value.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    internal sealed class JBE : IBE
    {
        public JBE(OD panelL, HM coinSFX)
        {
            HB = new LBE(FK.HB(panelL, "overFill_L"));
            IB = FK.HB(panelL, "powerEdge_scaleZ_L");
            HB.IB(coinSFX);
            FK.DB(FK.HB(IB, "gloss_L"), coinSFX);
            FK.DB(FK.HB(IB, "overFillEdge_L"), coinSFX);
        }

        protected override void EB(float val)
        {
            IB.GM = TWF.DB(val, new JZF(66f, 584f));
            // The edge gets RM(0f) at 0 or below and at 1 or above, and SM(0f) strictly between.
            if (val >= 1f || val <= 0f)
            {
                IB.RM(0f);
            }
            else
            {
                IB.SM(0f);
            }

            if (val <= 0.329f && val >= 0.179f)
            {
                // In the band from 0.179 to 0.329, the value follows |1 - val| from 0.5 to 0.8
                // with bounds 0.5 and 1: val 0.25 gives 0.25 / 0.3 ≈ 0.83.
                float num = UJ.EB(FB(Mathf.Abs(1f - val), 0.5f, 0.8f), 0.5f, 1f);
                YJ.OB(IB, num);
            }
            else if (val > 0.329f)
            {
                YJ.OB(IB, 0.5f);
            }
            else if (val < 0.179f)
            {
                YJ.OB(IB, 1f);
            }
        }
    }
}
