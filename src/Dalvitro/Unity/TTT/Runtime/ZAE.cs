/*
 * Sets up the freeze target. TL creates the "Target - Freeze" object, gives eight pieces under
 * freezeRot WD and the glow XD, zeroes VD.FM and passes the callback to ZF.BB. NK calls TR.MB.PE
 * and then WB(0.2f).
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class ZAE : TAE
    {
        public ZAE(RC context) : base(context)
        {
        }

        public override void NK(Action callback = null)
        {
            base.NK(callback);
            TR.MB.PE().WB(0.2f);
        }

        public override void TL(Action callback = null)
        {
            base.TL(callback);
            VD = IJ.BB<OD>(
                LQ.CO.ZN.YN.GB.BB(null, null, null, null, "Target - Freeze", null, null, true),
                UD
            );

            FK.DB(FK.HB(VD, "freezeRot/freezePiece_001"), WD);
            FK.DB(FK.HB(VD, "freezeRot/freezePiece_002"), WD);
            FK.DB(FK.HB(VD, "freezeRot/freezePiece_003"), WD);
            FK.DB(FK.HB(VD, "freezeRot/freezePiece_004"), WD);
            FK.DB(FK.HB(VD, "freezeRot/freezePiece_005"), WD);
            FK.DB(FK.HB(VD, "freezeRot/freezePiece_006"), WD);
            FK.DB(FK.HB(VD, "freezeRot/freezePiece_007"), WD);
            FK.DB(FK.HB(VD, "freezeRot/freezePiece_008"), WD);
            // The glow is a child of freezePiece_004 rather than of freezeRot, so its path runs
            // through that piece.
            FK.DB(FK.HB(VD, "freezeRot/freezePiece_004/freezeGlow"), XD);
            VD.FM = Vector3.zero;
            ZF.BB(callback);
        }
    }
}
