/*
 * Projects a target at height 3.5 from state.KB along the x/z ratio of state.OB, passing z with 5
 * and state.SB to GK.EB before multiplying by state.QB.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class ZGD : RJC
    {
        public ZGD() {}

        public override Vector3 DB(GHD state)
        {
            float lowX = state.TB;
            float highX = state.RB;
            float highZ = state.SB;
            int side = state.QB;
            float forwardZ = state.OB.z;
            // Unlike RGD, this guard tests state.OB.z alone rather than its product with state.QB.
            if (forwardZ <= 0)
            {
                return state.PB;
            }

            float sideX = state.OB.x;
            float angle = (float)Math.Atan(sideX / forwardZ);
            // Reach is 0.4 of the magnitude of LK.IB(state.OB, 0); e.g. magnitude 10 with OB.x 3
            // and OB.z 4 gives offsets 2.4 and 3.2.
            float reach = LK.IB(state.OB, 0).magnitude * .4f;
            float offsetX = (float)Math.Sin(angle) * reach;
            float offsetZ = (float)Math.Cos(angle) * reach;
            float x = GK.EB(state.KB.x + offsetX * side, lowX, highX);
            float z = GK.EB(GK.AB(state.KB.z) + offsetZ, 5, highZ) * side;
            var target = new Vector3(x, 3.5f, z);
            return target;
        }
    }
}
