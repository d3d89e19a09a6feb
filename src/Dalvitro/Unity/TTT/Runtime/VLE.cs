/*
 * Sealed AFE subclass implementing HLE that overrides RD to 25 and GE to 1500.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class VLE : AFE,
                              HLE
    {
        public override byte RD => 25;


        protected override int?
            GE => 1500;
    }
}
