/*
 * Gives the overlay's two halves, which differ in width: Left is 352 wide and ends at x 352, while
 * Right starts at 354.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace Dalvitro.Unity.TTT.UI.Design
{
    public static class BoardOverlayAtlas
    {
        public static SpriteRegion Right => SpriteRegion.Create(ScaledX.BB(354f), ScaledY.BB(0f), ScaledX.BB(359f), ScaledY.BB(353f), false);
        public static SpriteRegion Left => SpriteRegion.Create(ScaledX.BB(0f), ScaledY.BB(0f), ScaledX.BB(352f), ScaledY.BB(353f), false);
    }
}
