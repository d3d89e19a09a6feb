/*
 * Two sprite regions rebuilt per read; BB's second and fourth numbers sum to 360, two below AB's
 * second number, 362.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public static class LR
    {
        public static SpriteRegion AB => SpriteRegion.Create(ScaledX.BB(0f), ScaledY.BB(362f), ScaledX.BB(83f), ScaledY.BB(114f), false);
        public static SpriteRegion BB => SpriteRegion.Create(ScaledX.BB(0f), ScaledY.BB(0f), ScaledX.BB(216f), ScaledY.BB(360f), false);
    }
}
