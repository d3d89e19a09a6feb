/*
 * Sealed AFE subclass whose only override sets RD to 14.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class WLE : AFE
    {
        public override byte RD => 14;
    }
}
