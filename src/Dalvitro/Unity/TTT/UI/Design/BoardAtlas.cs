/*
 * Splits one sheet into two equal 355 by 353 halves, with Right starting at x 355, exactly where
 * Left ends.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace Dalvitro.Unity.TTT.UI.Design
{
    public static class BoardAtlas
    {
        public static SpriteRegion Left => SpriteRegion.Create(ScaledX.BB(0f), ScaledY.BB(0f), ScaledX.BB(355f), ScaledY.BB(353f), false);
        public static SpriteRegion Right => SpriteRegion.Create(ScaledX.BB(355f), ScaledY.BB(0f), ScaledX.BB(355f), ScaledY.BB(353f), false);
    }
}
