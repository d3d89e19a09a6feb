/*
 * Empty message type with type code 35 and no other overrides.
 */
namespace A
{
    using Dalvitro.Unity.TTT.Runtime;

    public sealed class XJE : KEE
    {
        public override byte RD
        {
            get
            {
                return 35;
            }
        }
    }
}
