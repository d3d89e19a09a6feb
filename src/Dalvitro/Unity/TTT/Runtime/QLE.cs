/*
 * Sealed AFE subclass implementing HLE that overrides RD to 24 and GE to 1500.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class QLE : AFE,
                              HLE
    {
        public override byte RD => 24;


        protected override int?
            GE => 1500;
    }
}
