/*
 * One fixed 87 by 44 region at x 176, y 0, rebuilt by SpriteRegion.Create on every get.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using Dalvitro.Unity;

    public static class ZQ
    {
        public static SpriteRegion AB
        {
            get { return SpriteRegion.Create(ScaledX.BB(176), ScaledY.BB(0), ScaledX.BB(87), ScaledY.BB(44), false); }
        }
    }
}
