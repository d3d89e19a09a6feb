/*
 * Maps button sprites on one sheet: four 160 by 162 large ones, four 136 by 136 medium ones and
 * one 50 by 59 small one, each rebuilt through SpriteRegion.Create on read.
 */
using Dalvitro.Unity.TTT.Runtime;
namespace Dalvitro.Unity.TTT.UI.Design
{
    public static class ButtonAtlas
    {
        /// <summary>
        /// Large buttons sit on a 162 by 164 pitch, their size plus two: x 0, 162 and 324 on the
        /// top row, with LargeButton2 below at y 164.
        /// </summary>
        public static SpriteRegion LargeButton1 => SpriteRegion.Create(ScaledX.BB(162f), ScaledY.BB(0f), ScaledX.BB(160f), ScaledY.BB(162f), false);
        public static SpriteRegion LargeButton2 => SpriteRegion.Create(ScaledX.BB(0f), ScaledY.BB(164f), ScaledX.BB(160f), ScaledY.BB(162f), false);
        public static SpriteRegion LargeButton3 => SpriteRegion.Create(ScaledX.BB(324f), ScaledY.BB(0f), ScaledX.BB(160f), ScaledY.BB(162f), false);
        public static SpriteRegion LargeButton4 => SpriteRegion.Create(ScaledX.BB(0f), ScaledY.BB(0f), ScaledX.BB(160f), ScaledY.BB(162f), false);
        /// <summary>
        /// Medium buttons form a 2 by 2 block at x 163 or 301 and y 164 or 302, each step being 136
        /// + 2.
        /// </summary>
        public static SpriteRegion MediumButton1 => SpriteRegion.Create(ScaledX.BB(163f), ScaledY.BB(164f), ScaledX.BB(136f), ScaledY.BB(136f), false);
        public static SpriteRegion MediumButton2 => SpriteRegion.Create(ScaledX.BB(301f), ScaledY.BB(302f), ScaledX.BB(136f), ScaledY.BB(136f), false);
        public static SpriteRegion MediumButton3 => SpriteRegion.Create(ScaledX.BB(163f), ScaledY.BB(302f), ScaledX.BB(136f), ScaledY.BB(136f), false);
        public static SpriteRegion SmallButton => SpriteRegion.Create(ScaledX.BB(0f), ScaledY.BB(328f), ScaledX.BB(50f), ScaledY.BB(59f), false);
        public static SpriteRegion MediumButton4 => SpriteRegion.Create(ScaledX.BB(301f), ScaledY.BB(164f), ScaledX.BB(136f), ScaledY.BB(136f), false);
    }
}
