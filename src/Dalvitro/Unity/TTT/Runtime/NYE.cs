/*
 * Builds NYE only through WB, which hands a tag and two materials to the KYE base and then sets PB
 * from tag.CM through ZJ calls with the lambdas -230, +360 and -76.
 */
using Dalvitro.Unity.TTT.DTO;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class NYE : KYE
    {
        private NYE(OD tag, HM firstMaterial, HM secondMaterial) : base(tag, firstMaterial, secondMaterial)
        {
        }

        public static NYE WB(OD tag, HM firstMaterial, HM secondMaterial)
        {
            var nameTag = new NYE(tag, firstMaterial, secondMaterial);
            nameTag.PB = ZJ.JB(ZJ.IB(ZJ.HB(tag.CM, x => x - 230f), x => x + 360f), x => x - 76f);
            return nameTag;
        }
    }
}
