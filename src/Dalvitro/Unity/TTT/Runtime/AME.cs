/*
 * Sealed AFE subclass that only overrides RD to 26 and GE to 500.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class AME : AFE
    {
        public override byte RD => 26;


        protected override int?
            GE => 500;
    }
}
