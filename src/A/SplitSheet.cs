/*
 * Splits a sheet into a left region and a right region, both 353 high and rebuilt on every read.
 */
namespace A
{
    using Dalvitro.Unity.TTT.Runtime;

    public static class SplitSheet
    {
        /// <summary>
        /// Starts at x 354, two units past LeftPart's right edge at 352, and is 7 units wider than
        /// LeftPart (359 versus 352).
        /// </summary>
        public static SpriteRegion RightPart
        {
            get => 
                SpriteRegion.Create(ScaledX.BB(354f), ScaledY.BB(0f), ScaledX.BB(359f), ScaledY.BB(353f), false);
        }

        public static SpriteRegion LeftPart
        {
            get => 
                SpriteRegion.Create(ScaledX.BB(0f), ScaledY.BB(0f), ScaledX.BB(352f), ScaledY.BB(353f), false);
        }
    }
}
