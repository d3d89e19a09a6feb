/*
 * On a hit, passes p.VL and the hit point to p.JP.KB when UE is set, then always calls VO with
 * KHD.BB.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class KDD : QJB
    {
        protected override void SJ(FJD p, Vector3 hitPoint)
        {
            if (this.UE) 
            {
                p.JP.KB (p.VL, hitPoint);
            }
            this.VO (p, KHD.BB);
        }
    }
}
