/*
 * Supplies three fixed sprite regions, rebuilt on every read from numbers scaled by ScaledX.BB and
 * ScaledY.BB; all three pass false as the final argument.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public static class KR
    {
        public static SpriteRegion AB => SpriteRegion.Create(ScaledX.BB(161f), ScaledY.BB(117f), ScaledX.BB(93f), ScaledY.BB(137f), false);
        public static SpriteRegion BB => SpriteRegion.Create(ScaledX.BB(96f), ScaledY.BB(0f), ScaledX.BB(160f), ScaledY.BB(113f), false);
        public static SpriteRegion CB => SpriteRegion.Create(ScaledX.BB(0f), ScaledY.BB(137f), ScaledX.BB(150f), ScaledY.BB(119f), false);
    }
}
