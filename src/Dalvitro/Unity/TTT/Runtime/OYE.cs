/*
 * Lets OYE be built only through two static factories, because its constructor is private. Each
 * factory passes a tag and two materials to the KYE base and sets PB from tag.CM through ZJ.IB
 * (+407) and ZJ.JB.
 */
using Dalvitro.Unity.TTT.DTO;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class OYE : KYE
    {
        private OYE(OD tag, HM firstMaterial, HM secondMaterial) : base(tag, firstMaterial, secondMaterial)
        {
        }

        public static OYE WB(OD tag, HM firstMaterial, HM secondMaterial)
        {
            var nameTag = new OYE(tag, firstMaterial, secondMaterial);
            nameTag.PB = ZJ.JB(ZJ.IB(tag.CM, x => x + 407f), x => x - 70f);
            return nameTag;
        }

        public static OYE XB(OD tag, HM firstMaterial, HM secondMaterial)
        {
            var nameTag = new OYE(tag, firstMaterial, secondMaterial);
            // XB matches WB except that its ZJ.JB lambda subtracts 167 instead of 70.
            nameTag.PB = ZJ.JB(ZJ.IB(tag.CM, x => x + 407f), x => x - 167f);
            return nameTag;
        }
    }
}
