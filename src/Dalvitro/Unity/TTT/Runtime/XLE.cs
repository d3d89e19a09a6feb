/*
 * Sealed AFE subclass implementing HLE that overrides RD to 10 and GE to 5000.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class XLE : AFE,
                              HLE
    {
        public override byte RD => 10;


        protected override int?
            GE => 5000;
    }
}
