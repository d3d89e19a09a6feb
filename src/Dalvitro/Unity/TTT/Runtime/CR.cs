/*
 * One fixed region, 127 by 77 at offset 1,1, rebuilt by SpriteRegion.Create on every get.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using Dalvitro.Unity;

    public static class CR
    {
        public static SpriteRegion AB
        {
            get { return SpriteRegion.Create(ScaledX.BB(1), ScaledY.BB(1), ScaledX.BB(127), ScaledY.BB(77), false); }
        }
    }
}
