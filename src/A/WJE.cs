/*
 * Empty message type with type code 42 and no other overrides.
 */
namespace A
{
    using Dalvitro.Unity.TTT.Runtime;

    public sealed class WJE : KEE
    {
        public override byte RD
        {
            get
            {
                return 42;
            }
        }
    }
}
