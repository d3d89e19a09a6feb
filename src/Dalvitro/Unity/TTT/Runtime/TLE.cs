/*
 * Sealed AFE subclass implementing HLE that overrides RD to 16 and GE to 4000.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class TLE : AFE,
                              HLE
    {
        public override byte RD => 16;


        protected override int?
            GE => 4000;
    }
}
