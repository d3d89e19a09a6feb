/*
 * Sets up a view in BC: it passes DB.QB to three YED calls, sets CN on LLD.HLD.EB from GN.KB, and
 * fixes the position FB.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class PFC : QEC
    {
        public PFC(PKC a, Action b, Action d)
            : base(a, b, d)
        {
        }

        protected override void BC()
        {
            YED.BC(DB.QB);
            YED.IC(DB.QB);
            YED.OC(DB.QB.ZC);
            var a = LLD.HLD.EB;
            a.CN = GN.KB(40f, 45f, 40.5f);
            FB = new UnityEngine.Vector3(0f, 6.74f, -12.18f);
        }
    }
}
