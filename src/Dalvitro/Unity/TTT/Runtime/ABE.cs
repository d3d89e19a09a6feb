/*
 * Sets up the health target. TL creates the "Target - Health" object as VD, gives its four pieces
 * WD and its glow XD, zeroes VD.FM and hands the callback to ZF.BB. NK adds a TR.MB.QE call
 * followed by WB(0.2f).
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class ABE : TAE
    {
        public ABE(RC context) : base(context)
        {
        }

        public override void NK(Action callback = null)
        {
            base.NK(callback);
            TR.MB.QE().WB(0.2f);
        }

        public override void TL(Action callback = null)
        {
            base.TL(callback);
            VD = IJ.BB<OD>(
                LQ.CO.ZN.YN.HB.BB(null, null, null, null, "Target - Health", null, null, true),
                UD
            );

            FK.DB(FK.HB(VD, "healthPiece_001"), WD);
            FK.DB(FK.HB(VD, "healthPiece_002"), WD);
            FK.DB(FK.HB(VD, "healthPiece_003"), WD);
            FK.DB(FK.HB(VD, "healthPiece_004"), WD);
            FK.DB(FK.HB(VD, "healthGlow"), XD);
            VD.FM = Vector3.zero;
            ZF.BB(callback);
        }
    }
}
