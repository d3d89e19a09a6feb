/*
 * One fixed 96 by 104 region at the origin, rebuilt by SpriteRegion.Create on every get.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using Dalvitro.Unity;

    public static class DR
    {
        public static SpriteRegion AB
        {
            get { return SpriteRegion.Create(ScaledX.BB(0), ScaledY.BB(0), ScaledX.BB(96), ScaledY.BB(104), false); }
        }
    }
}
