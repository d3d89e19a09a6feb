/*
 * Projects a target at height 3.5 from state.MB along the x/z ratio of state.OB, and returns
 * state.PB unchanged when state.OB.z times state.QB is not positive.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class RGD : RJC
    {
        public RGD() {}

        public override Vector3 DB(GHD state)
        {
            float lowX  = state.TB;
            float highX = state.RB;
            float highZ = state.SB;
            int   side  = state.QB;
            float forwardZ = state.OB.z;
            // This guard also catches a state.OB.z of zero, so the Atan division below never has a
            // zero divisor.
            if (forwardZ * side <= 0)
            {
                return state.PB;
            }

            float sideX   = state.OB.x;
            float angle   = (float)Math.Atan(sideX / forwardZ);
            float reach   = GK.WB(LK.IB(state.OB, 0).magnitude / 30, 1f, 8f);
            // Sin and cos of the atan split reach by the x/z ratio; e.g. OB.x 3, OB.z 4 and reach
            // 5 give offsets 3 and 4.
            float offsetX = (float)Math.Sin(angle) * reach;
            float offsetZ = (float)Math.Cos(angle) * reach;
            float x       = GK.EB(state.MB.x + offsetX * side, lowX, highX);
            float z       = GK.EB(GK.AB(state.MB.z) + offsetZ, 3.5f, highZ) * side;
            return new Vector3(x, 3.5f, z);
        }
    }
}
