/*
 * Sets up the flare target. TL creates the "Target - Flare" object, gives four pieces under
 * flareRot WD and the glow XD, zeroes VD.FM and passes the callback to ZF.BB. NK calls TR.MB.OE
 * and then WB(0.2f).
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class YAE : TAE
    {
        public YAE(RC context) : base(context)
        {
        }

        public override void NK(Action callback = null)
        {
            base.NK(callback);
            TR.MB.OE().WB(0.2f);
        }

        public override void TL(Action callback = null)
        {
            base.TL(callback);
            VD = IJ.BB<OD>(
                LQ.CO.ZN.YN.FB.BB(null, null, null, null, "Target - Flare", null, null, true),
                UD
            );

            FK.DB(FK.HB(VD, "flareRot/flarePiece_001"), WD);
            FK.DB(FK.HB(VD, "flareRot/flarePiece_002"), WD);
            FK.DB(FK.HB(VD, "flareRot/flarePiece_003"), WD);
            FK.DB(FK.HB(VD, "flareRot/flarePiece_004"), WD);
            FK.DB(FK.HB(VD, "flareRot/flareGlow"), XD);
            // VD.FM is set to Vector3.zero only after all materials are applied.
            VD.FM = Vector3.zero;
            ZF.BB(callback);
        }
    }
}
