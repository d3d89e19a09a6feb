/*
 * On a hit, only calls VO with KHD.AB; the hit point is unused.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class IDD : QJB
    {
        protected override void SJ(FJD data, Vector3 hitPoint)
        {
			VO(data, KHD.AB);
        }
    }
}
