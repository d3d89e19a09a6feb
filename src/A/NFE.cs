/*
 * BCE subclass whose JM calls AK, then casts XP to EY and passes HD.UT to its BK.
 */
#pragma warning disable
using Dalvitro.Unity.TTT.Runtime;

namespace A
{
    public sealed class NFE : BCE
    {
        public NFE(WEE parent) : base(parent)
        {
        }

        public override void UL()
        {
        }

        protected override void JM()
        {
            AK();
            ((EY)XP).BK(HD.UT);
        }
    }
}
