/*
 * Right-hand counterpart of the left meter. It has the same setup with the _R children and NBE,
 * and the same thresholds in EB, but passes the negated pair -66 and -584 to TWF.DB.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    internal sealed class MBE : IBE
    {
        public MBE(OD panelR, HM coinSFX)
        {
            HB = new NBE(FK.HB(panelR, "overFill_R"));
            IB = FK.HB(panelR, "powerEdge_scaleZ_R");
            HB.IB(coinSFX);
            FK.DB(FK.HB(IB, "gloss_R"), coinSFX);
            FK.DB(FK.HB(IB, "overFillEdge_R"), coinSFX);
        }

        protected override void EB(float val)
        {
            IB.GM = TWF.DB(val, new JZF(-66f, -584f));
            if (val >= 1f || val <= 0f)
            {
                IB.RM(0f);
            }
            else
            {
                IB.SM(0f);
            }

            // Past 0.329 the edge holds 0.5, and below 0.179 it holds 1. In between it follows |1
            // - val| over the range 0.5 to 0.8.
            if (val <= 0.329f && val >= 0.179f)
            {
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
