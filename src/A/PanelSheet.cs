/*
 * Two sprite regions from one panel sheet, built from scaled coordinates on every read.
 */
namespace A
{
    using Dalvitro.Unity.TTT.Runtime;

    public static class PanelSheet
    {
        /// <summary>
        /// A 119 by 119 square at x 307, two units right of TallRegion's edge (0 + 305).
        /// </summary>
        public static SpriteRegion SquareRegion
        {
            get => 
                SpriteRegion.Create(ScaledX.BB(307f), ScaledY.BB(0f), ScaledX.BB(119f), ScaledY.BB(119f), false);
        }

        public static SpriteRegion TallRegion
        {
            get => 
                SpriteRegion.Create(ScaledX.BB(0f), ScaledY.BB(0f), ScaledX.BB(305f), ScaledY.BB(457f), false);
        }
    }
}
