/*
 * On a hit, reports to data.JP.MB when UE is set, then picks a KHD value from data.EM and data.FM.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class JDD : QJB
    {
        protected override void SJ(FJD data, Vector3 hitPoint)
        {
            if (UE)
            {
                data.JP.MB(data.VL, hitPoint);
            }
            // If GK.AB(EM) is above 2.45 and FM is below 2.468, the result is KHD.EB; for example,
            // values of 3 and 2.0 give EB. If GK.AB(EM) is above 2.45 with FM at least 2.468, the
            // result is DB. In every other case it is CB, whatever FM is.
            bool isForward = GK.AB(data.EM) > 2.45f;
            bool isBackward = data.FM < 2.468f;
            
            if (isForward)
            {
                if (isBackward)
                {
					VO(data, KHD.EB);
                }
                else
                {
					VO(data, KHD.DB);
                }
            } else
            {
				VO(data, KHD.CB);
            }
        }
    }
}
