/*
 * Five sprite regions rebuilt per read; only AB passes true last. BB, DB, EB and CB chain through
 * their second numbers: 0 + 114 = 114, 114 + 122 = 236 and 236 + 112 = 348.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public static class PR
    {
        public static SpriteRegion AB => SpriteRegion.Create(ScaledX.BB(360f), ScaledY.BB(0f), ScaledX.BB(108f), ScaledY.BB(228f), true);
        public static SpriteRegion BB => SpriteRegion.Create(ScaledX.BB(0f), ScaledY.BB(0f), ScaledX.BB(360f), ScaledY.BB(114f), false);
        public static SpriteRegion CB => SpriteRegion.Create(ScaledX.BB(0f), ScaledY.BB(348f), ScaledX.BB(332f), ScaledY.BB(128f), false);
        public static SpriteRegion DB => SpriteRegion.Create(ScaledX.BB(0f), ScaledY.BB(114f), ScaledX.BB(350f), ScaledY.BB(122f), false);
        public static SpriteRegion EB => SpriteRegion.Create(ScaledX.BB(0f), ScaledY.BB(236f), ScaledX.BB(336f), ScaledY.BB(112f), false);
    }
}
