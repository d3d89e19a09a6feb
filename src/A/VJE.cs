/*
 * Empty message type with type code 43 and no other overrides.
 */
namespace A
{
    using Dalvitro.Unity.TTT.Runtime;

    public sealed class VJE : KEE
    {
        public override byte RD
        {
            get
            {
                return 43;
            }
        }
    }
}
