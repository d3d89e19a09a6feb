/*
 * Two sprite regions from one sheet, both starting at y 0 and rebuilt through ScaledX.BB and
 * ScaledY.BB on every read.
 */
namespace A
{
    using Dalvitro.Unity.TTT.Runtime;

    public static class ButtonSheet
    {
        /// <summary>
        /// Starts at x 184, two units past the right edge of LargeRegion (0 + 182).
        /// </summary>
        public static SpriteRegion SmallRegion
        {
            get => 
                SpriteRegion.Create(ScaledX.BB(184f), ScaledY.BB(0f), ScaledX.BB(72f), ScaledY.BB(74f), false);
        }

        public static SpriteRegion LargeRegion
        {
            get => 
                SpriteRegion.Create(ScaledX.BB(0f), ScaledY.BB(0f), ScaledX.BB(182f), ScaledY.BB(117f), false);
        }
    }
}
