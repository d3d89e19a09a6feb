/*
 * Sets up the poison target. TL creates the "Target - Poison" object, gives the frame and the
 * purple pieces WD and the glow XD, zeroes VD.FM and passes the callback to ZF.BB. NK calls
 * TR.MB.TE and then WB(0.2f).
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class CBE : TAE
    {
        public CBE(RC context) : base(context)
        {
        }

        public override void NK(Action callback = null)
        {
            base.NK(callback);
            TR.MB.TE().WB(0.2f);
        }

        public override void TL(Action callback = null)
        {
            base.TL(callback);
            VD = IJ.BB<OD>(
                LQ.CO.ZN.YN.JB.BB(null, null, null, null, "Target - Poison", null, null, true),
                UD
            );

            FK.DB(FK.HB(VD, "poisonFrame"), WD);
            FK.DB(FK.HB(VD, "poisonPurple_001"), WD);
            FK.DB(FK.HB(VD, "poisonPurple_002"), WD);
            FK.DB(FK.HB(VD, "poisonPurple_003"), WD);
            FK.DB(FK.HB(VD, "poisonPurple_001"), WD);
            FK.DB(FK.HB(VD, "poisonPurple_002"), WD);
            FK.DB(FK.HB(VD, "poisonPurple_003"), WD);
            // The glow is assigned last, with XD rather than the WD used for the frame and the
            // pieces.
            FK.DB(FK.HB(VD, "poisonGlow"), XD);
            VD.FM = Vector3.zero;
            ZF.BB(callback);
        }
    }
}
