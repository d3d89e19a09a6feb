/*
 * Sets up the jab target like the other targets, with two pieces under jabScale taking WD and the
 * glow taking XD. NK picks a random index for its TR.MB call.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class BBE : TAE
    {
        public BBE(RC context) : base(context)
        {
        }

        public override void NK(Action callback = null)
        {
            base.NK(callback);
            // The int overload of Random.Range excludes its upper bound, so RE gets 1, 2 or 3.
            TR.MB.RE(UnityEngine.Random.Range(1, 4)).WB(0.2f);
        }

        public override void TL(Action callback = null)
        {
            base.TL(callback);
            VD = IJ.BB<OD>(
                LQ.CO.ZN.YN.IB.BB(null, null, null, null, "Target - Jab", null, null, true),
                UD
            );

            FK.DB(FK.HB(VD, "jabScale/jabPiece_0"), WD);
            FK.DB(FK.HB(VD, "jabScale/jabPiece_1"), WD);
            FK.DB(FK.HB(VD, "jabScale/jabGlow"), XD);
            VD.FM = Vector3.zero;
            ZF.BB(callback);
        }
    }
}
