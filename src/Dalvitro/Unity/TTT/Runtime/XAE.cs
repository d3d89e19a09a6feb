/*
 * Sets up the facepunch target. TL creates the "Target - Facepunch" object, gives sixteen pieces
 * under facepunchRot WD and the glow XD, zeroes VD.FM and passes the callback to ZF.BB. NK calls
 * TR.MB.ME and then WB(0.2f).
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class XAE : TAE
    {
        public XAE(RC context) : base(context)
        {
        }

        public override void NK(Action callback = null)
        {
            base.NK(callback);
            TR.MB.ME().WB(0.2f);
        }

        public override void TL(Action callback = null)
        {
            base.TL(callback);
            // base.TL runs first, so the base setup is done before VD is assigned the object built
            // from the "Target - Facepunch" entry and UD.
            VD = IJ.BB<OD>(
                LQ.CO.ZN.YN.EB.BB(null, null, null, null, "Target - Facepunch", null, null, true),
                UD
            );

            // The pieces are numbered 001 to 016, and each path must match a child under
            // facepunchRot in VD.
            FK.DB(FK.HB(VD, "facepunchRot/facepunchPiece_001"), WD);
            FK.DB(FK.HB(VD, "facepunchRot/facepunchPiece_002"), WD);
            FK.DB(FK.HB(VD, "facepunchRot/facepunchPiece_003"), WD);
            FK.DB(FK.HB(VD, "facepunchRot/facepunchPiece_004"), WD);
            FK.DB(FK.HB(VD, "facepunchRot/facepunchPiece_005"), WD);
            FK.DB(FK.HB(VD, "facepunchRot/facepunchPiece_006"), WD);
            FK.DB(FK.HB(VD, "facepunchRot/facepunchPiece_007"), WD);
            FK.DB(FK.HB(VD, "facepunchRot/facepunchPiece_008"), WD);
            FK.DB(FK.HB(VD, "facepunchRot/facepunchPiece_009"), WD);
            FK.DB(FK.HB(VD, "facepunchRot/facepunchPiece_010"), WD);
            FK.DB(FK.HB(VD, "facepunchRot/facepunchPiece_011"), WD);
            FK.DB(FK.HB(VD, "facepunchRot/facepunchPiece_012"), WD);
            FK.DB(FK.HB(VD, "facepunchRot/facepunchPiece_013"), WD);
            FK.DB(FK.HB(VD, "facepunchRot/facepunchPiece_014"), WD);
            FK.DB(FK.HB(VD, "facepunchRot/facepunchPiece_015"), WD);
            FK.DB(FK.HB(VD, "facepunchRot/facepunchPiece_016"), WD);
            FK.DB(FK.HB(VD, "facepunchRot/facepunchGlow"), XD);
            VD.FM = Vector3.zero;
            ZF.BB(callback);
        }
    }
}
