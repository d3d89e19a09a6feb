/*
 * Sealed AFE subclass whose only override sets RD to 15.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class ZLE : AFE
    {
        public override byte RD => 15;
    }
}
