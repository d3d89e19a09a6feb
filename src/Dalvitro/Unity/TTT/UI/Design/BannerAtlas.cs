/*
 * Lists banner bands on one sprite sheet, all 860 wide and starting at x 22, each rebuilt through
 * SpriteRegion.Create on every read.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace Dalvitro.Unity.TTT.UI.Design
{
    public static class BannerAtlas
    {
        public static SpriteRegion BottomStrip => SpriteRegion.Create(ScaledX.BB(22f), ScaledY.BB(415f), ScaledX.BB(860f), ScaledY.BB(97f), false);
        /// <summary>
        /// Rows stack edge to edge: 28 + 129 = 157 starts Row2, 157 + 129 = 286 starts Row3, and
        /// 286 + 129 = 415 starts BottomStrip.
        /// </summary>
        public static SpriteRegion Row1 => SpriteRegion.Create(ScaledX.BB(22f), ScaledY.BB(28f), ScaledX.BB(860f), ScaledY.BB(129f), false);
        public static SpriteRegion Row2 => SpriteRegion.Create(ScaledX.BB(22f), ScaledY.BB(157f), ScaledX.BB(860f), ScaledY.BB(129f), false);
        public static SpriteRegion Row3 => SpriteRegion.Create(ScaledX.BB(22f), ScaledY.BB(286f), ScaledX.BB(860f), ScaledY.BB(129f), false);
    }
}
