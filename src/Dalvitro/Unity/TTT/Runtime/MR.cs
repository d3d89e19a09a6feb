/*
 * Two sprite regions rebuilt per read; BB's second number, 362, equals AB's second plus fourth (0
 * + 362).
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public static class MR
    {
        public static SpriteRegion AB => SpriteRegion.Create(ScaledX.BB(0f), ScaledY.BB(0f), ScaledX.BB(216f), ScaledY.BB(362f), false);
        public static SpriteRegion BB => SpriteRegion.Create(ScaledX.BB(0f), ScaledY.BB(362f), ScaledX.BB(27f), ScaledY.BB(24f), false);
    }
}
