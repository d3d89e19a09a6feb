/*
 * Sets up the portal target. TL creates the "Target - Portal" object, gives sixteen pieces under
 * portalScale WD and the glow XD, zeroes VD.FM and passes the callback to ZF.BB. NK calls TR.MB.UE
 * and then WB(0.2f).
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class DBE : TAE
    {
        public DBE(RC context) : base(context)
        {
        }

        public override void NK(Action callback = null)
        {
            base.NK(callback);
            TR.MB.UE().WB(0.2f);
        }

        public override void TL(Action callback = null)
        {
            base.TL(callback);
            VD = IJ.BB<OD>(
                LQ.CO.ZN.YN.KB.BB(null, null, null, null, "Target - Portal", null, null, true),
                UD
            );

            // The sixteen pieces form four groups (dark, green, light and white), each numbered 1
            // to 4. Every path is resolved from VD through FK.HB, so each name must match a child
            // path under VD.
            FK.DB(FK.HB(VD, "portalScale/dark_1"), WD);
            FK.DB(FK.HB(VD, "portalScale/dark_2"), WD);
            FK.DB(FK.HB(VD, "portalScale/dark_3"), WD);
            FK.DB(FK.HB(VD, "portalScale/dark_4"), WD);
            FK.DB(FK.HB(VD, "portalScale/green_1"), WD);
            FK.DB(FK.HB(VD, "portalScale/green_2"), WD);
            FK.DB(FK.HB(VD, "portalScale/green_3"), WD);
            FK.DB(FK.HB(VD, "portalScale/green_4"), WD);
            FK.DB(FK.HB(VD, "portalScale/light_1"), WD);
            FK.DB(FK.HB(VD, "portalScale/light_2"), WD);
            FK.DB(FK.HB(VD, "portalScale/light_3"), WD);
            FK.DB(FK.HB(VD, "portalScale/light_4"), WD);
            FK.DB(FK.HB(VD, "portalScale/white_1"), WD);
            FK.DB(FK.HB(VD, "portalScale/white_2"), WD);
            FK.DB(FK.HB(VD, "portalScale/white_3"), WD);
            FK.DB(FK.HB(VD, "portalScale/white_4"), WD);
            FK.DB(FK.HB(VD, "portalScale/portalGlow"), XD);
            VD.FM = Vector3.zero;
            ZF.BB(callback);
        }
    }
}
