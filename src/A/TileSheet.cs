/*
 * Sprite regions from one tile sheet: four 160 by 162 large tiles, four 136 by 136 small tiles and
 * one marker, each rebuilt from scaled coordinates on every read. Large tiles sit on a 162-unit
 * pitch and small tiles on a 138-unit pitch, leaving two units between neighbours.
 */
namespace A
{
    using Dalvitro.Unity.TTT.Runtime;

    public static class TileSheet
    {
        /// <summary>
        /// Second in the top row of large tiles, at x 162, two units after LargeTile1 ends at 160;
        /// LargeTile3 follows at 324.
        /// </summary>
        public static SpriteRegion LargeTile2
        {
            get => 
                SpriteRegion.Create(ScaledX.BB(162f), ScaledY.BB(0f), ScaledX.BB(160f), ScaledY.BB(162f), false);
        }

        /// <summary>
        /// Sits below LargeTile1 at y 164, two units under its bottom edge (0 + 162).
        /// </summary>
        public static SpriteRegion LargeTile4
        {
            get => 
                SpriteRegion.Create(ScaledX.BB(0f), ScaledY.BB(164f), ScaledX.BB(160f), ScaledY.BB(162f), false);
        }

        public static SpriteRegion LargeTile3
        {
            get => 
                SpriteRegion.Create(ScaledX.BB(324f), ScaledY.BB(0f), ScaledX.BB(160f), ScaledY.BB(162f), false);
        }

        public static SpriteRegion LargeTile1
        {
            get => 
                SpriteRegion.Create(ScaledX.BB(0f), ScaledY.BB(0f), ScaledX.BB(160f), ScaledY.BB(162f), false);
        }

        /// <summary>
        /// The small tiles form a 2 by 2 block right of LargeTile4, with columns at x 163 and 301
        /// and rows at y 164 and 302. SmallTile1 is top left, SmallTile2 top right, SmallTile3
        /// bottom left and SmallTile4 bottom right.
        /// </summary>
        public static SpriteRegion SmallTile1
        {
            get => 
                SpriteRegion.Create(ScaledX.BB(163f), ScaledY.BB(164f), ScaledX.BB(136f), ScaledY.BB(136f), false);
        }

        public static SpriteRegion SmallTile4
        {
            get => 
                SpriteRegion.Create(ScaledX.BB(301f), ScaledY.BB(302f), ScaledX.BB(136f), ScaledY.BB(136f), false);
        }

        public static SpriteRegion SmallTile3
        {
            get => 
                SpriteRegion.Create(ScaledX.BB(163f), ScaledY.BB(302f), ScaledX.BB(136f), ScaledY.BB(136f), false);
        }

        /// <summary>
        /// Placed under LargeTile4 at y 328, two units below its bottom edge at 326 (164 + 162).
        /// </summary>
        public static SpriteRegion Marker
        {
            get => 
                SpriteRegion.Create(ScaledX.BB(0f), ScaledY.BB(328f), ScaledX.BB(50f), ScaledY.BB(59f), false);
        }

        public static SpriteRegion SmallTile2
        {
            get => 
                SpriteRegion.Create(ScaledX.BB(301f), ScaledY.BB(164f), ScaledX.BB(136f), ScaledY.BB(136f), false);
        }
    }
}
