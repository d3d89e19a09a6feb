/*
 * Data-free KEE with RD 14; GE is not overridden.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace A
{
    public sealed class GLE : KEE
    {
        public GLE()
        {
        }

        public override byte RD => 14;
    }
}
