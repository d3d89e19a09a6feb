/*
 * Lets PYE be built only through two static factories, because its constructor is private. Each
 * factory passes a tag and two materials to the KYE base and sets PB from tag.CM through ZJ.IB and
 * ZJ.JB.
 */
using Dalvitro.Unity.TTT.DTO;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class PYE : KYE
    {
        private PYE(OD tag, HM firstMaterial, HM secondMaterial) : base(tag, firstMaterial, secondMaterial)
        {
        }

        public static PYE WB(OD tag, HM firstMaterial, HM secondMaterial)
        {
            var nameTag = new PYE(tag, firstMaterial, secondMaterial);
            nameTag.PB = ZJ.JB(ZJ.IB(tag.CM, x => x + 365f), x => x + 69f);
            return nameTag;
        }

        public static PYE XB(OD tag, HM firstMaterial, HM secondMaterial)
        {
            var nameTag = new PYE(tag, firstMaterial, secondMaterial);
            // XB uses the same lambdas as WB (+365, then +69), so both give the same PB for the
            // same tag.
            nameTag.PB = ZJ.JB(ZJ.IB(tag.CM, x => x + 365f), x => x + 69f);
            return nameTag;
        }
    }
}
