/*
 * Picks a target position from a GHD state: x is chosen so it never ends strictly within one unit
 * of state.KB.x, and z uses BHD.AB's 5 and 8 bounds multiplied by state.QB.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class QGD : RJC
    {
        public QGD() {}

        public override Vector3 DB(GHD state)
        {
            AHD  range = BHD.AB;
            float lower = range.EB;
            float upper = range.DB;
            float x;
            // A positive state.OB.x snaps any state.PB.x above state.KB.x - 1 to state.KB.x + 1;
            // e.g. KB.x 2 with PB.x 1.5 gives 3, while PB.x 0.5 is kept as is.
            if (state.OB.x > 0)
            {
                if (state.PB.x > state.KB.x - 1)
                {
                    x = state.KB.x + 1;
                }
                else
                {
                    x = state.PB.x;
                }
            }
            else
            {
                if (state.PB.x < state.KB.x + 1)
                {
                    x = state.KB.x - 1;
                }
                else
                {
                    x = state.PB.x;
                }
            }

            float depth = GK.AB(state.KB.z) + .5f;
            return new Vector3(x, GK.FB(state.PB.y, 2.998f), GK.EB(depth, lower, upper) * state.QB);
        }
    }
}
