/*
 * Holds one sprite region, rebuilt through SpriteRegion.Create from scaled numbers on every read.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public static class NR
    {
        public static SpriteRegion AB => SpriteRegion.Create(ScaledX.BB(0f), ScaledY.BB(0f), ScaledX.BB(189f), ScaledY.BB(166f), false);
    }
}
