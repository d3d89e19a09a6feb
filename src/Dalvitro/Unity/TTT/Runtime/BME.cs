/*
 * Sealed AFE subclass that only overrides RD to 27 and GE to 500.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class BME : AFE
    {
        public override byte RD => 27;


        protected override int?
            GE => 500;
    }
}
