/*
 * On a hit, passes data.VL and the hit point to data.JP.NB when UE is set, then always calls VO
 * with KHD.FB.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class HDD : QJB
    {
        protected override void SJ(FJD data, Vector3 hitPoint)
        {
            if (UE)
            {
                data.JP.NB(data.VL, hitPoint);
            }
            VO(data, KHD.FB);
        }
    }
}
