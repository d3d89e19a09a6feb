/*
 * Sealed AFE subclass that only overrides RD to 23 and GE to 500.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class RLE : AFE
    {
        public override byte RD => 23;


        protected override int?
            GE => 500;
    }
}
