/*
 * Sets up the scale target. TL creates the "Target - Scale" object, gives scalePiece WD and its
 * nested scaleGlow child XD, zeroes VD.FM and passes the callback to ZF.BB. NK calls TR.MB.VE and
 * then WB(0.2f).
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class EBE : TAE
    {
        public EBE(RC context) : base(context)
        {
        }

        public override void NK(Action callback = null)
        {
            base.NK(callback);
            TR.MB.VE().WB(0.2f);
        }

        public override void TL(Action callback = null)
        {
            base.TL(callback);
            VD = IJ.BB<OD>(
                LQ.CO.ZN.YN.LB.BB(null, null, null, null, "Target - Scale", null, null, true),
                UD
            );

            FK.DB(FK.HB(VD, "scalePiece"), WD);
            FK.DB(FK.HB(VD, "scalePiece/scaleGlow"), XD);
            VD.FM = Vector3.zero;
            ZF.BB(callback);
        }
    }
}
