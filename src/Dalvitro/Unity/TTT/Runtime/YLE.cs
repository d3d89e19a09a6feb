/*
 * Sealed AFE subclass implementing HLE that overrides RD to 17 and GE to 2000.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class YLE : AFE,
                              HLE
    {
        public override byte RD => 17;


        protected override int?
            GE => 2000;
    }
}
