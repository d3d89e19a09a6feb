/*
 * Locates the game's sprites on a single sheet: seven loose elements plus a grid of 28 square
 * tiles, seven per row across four rows. GetTile turns a tile number into the matching Tile
 * property, so callers can store or loop over numbers instead of naming properties. Each property
 * passes its position and size through ScaledX.BB and ScaledY.BB before handing them to
 * SpriteRegion.Create. The class holds no fields, so its members can be called in any order.
 */
using Dalvitro.Unity.TTT.Runtime;
namespace Dalvitro.Unity.TTT.UI.Design
{
    public static class GameAtlas
    {
        /// <summary>
        /// Maps a tile number to its property by direct lookup, numbered row by row from the
        /// top-left; for example 9 is row 9 / 7 = 1 and column 9 % 7 = 2, so it returns Tile9 at x
        /// 146, y 73.
        /// </summary>
        public static SpriteRegion GetTile(int index)
        {
            int num = index;
            switch (num)
            {
                // Case labels are written in hex, so 0xA to 0x1A mean 10 to 26, and each case
                // returns the tile with the same decimal number.
                case 0x0: return Tile0;
                case 0x1: return Tile1;
                case 0x2: return Tile2;
                case 0x3: return Tile3;
                case 0x4: return Tile4;
                case 0x5: return Tile5;
                case 0x6: return Tile6;
                case 0x7: return Tile7;
                case 0x8: return Tile8;
                case 0x9: return Tile9;
                case 0xA: return Tile10;
                case 0xB: return Tile11;
                case 0xC: return Tile12;
                case 0xD: return Tile13;
                case 0xE: return Tile14;
                case 0xF: return Tile15;
                case 0x10: return Tile16;
                case 0x11: return Tile17;
                case 0x12: return Tile18;
                case 0x13: return Tile19;
                case 0x14: return Tile20;
                case 0x15: return Tile21;
                case 0x16: return Tile22;
                case 0x17: return Tile23;
                case 0x18: return Tile24;
                case 0x19: return Tile25;
                case 0x1A: return Tile26;
                // Every other value lands here, including 27, negatives and anything above 27, and
                // returns Tile27, so GetTile never throws for an out-of-range index.
                default: return Tile27;
            }
        }
        /// <summary>
        /// Each property builds a fresh SpriteRegion on every read, so values are never cached or shared
        /// between callers.
        /// </summary>
        public static SpriteRegion Element1 => SpriteRegion.Create(ScaledX.BB(350f), ScaledY.BB(433f), ScaledX.BB(80f), ScaledY.BB(79f), false);
        /// <summary>
        /// Element1 and Element2 are both 80 by 79 and sit on one line at y 433, at x 350 and 432,
        /// leaving a two-unit gap after 350 + 80 = 430.
        /// </summary>
        public static SpriteRegion Element2 => SpriteRegion.Create(ScaledX.BB(432f), ScaledY.BB(433f), ScaledX.BB(80f), ScaledY.BB(79f), false);
        public static SpriteRegion Element3 => SpriteRegion.Create(ScaledX.BB(0f), ScaledY.BB(511f), ScaledX.BB(124f), ScaledY.BB(125f), false);
        /// <summary>
        /// Element4 and Element7 share a 109 by 110 size at y 514; Element7 spans x 292 to 401, two
        /// units before Element4 begins at 403.
        /// </summary>
        public static SpriteRegion Element4 => SpriteRegion.Create(ScaledX.BB(403f), ScaledY.BB(514f), ScaledX.BB(109f), ScaledY.BB(110f), false);
        /// <summary>
        /// Element5 ends at x 236 + 112 = 348, two units left of Element1, and its bottom edge at
        /// 442 + 70 = 512 lines up with Element1's at 433 + 79.
        /// </summary>
        public static SpriteRegion Element5 => SpriteRegion.Create(ScaledX.BB(236f), ScaledY.BB(442f), ScaledX.BB(112f), ScaledY.BB(70f), false);
        public static SpriteRegion Element6 => SpriteRegion.Create(ScaledX.BB(126f), ScaledY.BB(511f), ScaledX.BB(89f), ScaledY.BB(56f), false);
        public static SpriteRegion Element7 => SpriteRegion.Create(ScaledX.BB(292f), ScaledY.BB(514f), ScaledX.BB(109f), ScaledY.BB(110f), false);
        /// <summary>
        /// Tiles are 71 by 71 on a 73-unit pitch, their size plus a two-unit gap, so tile n sits at
        /// x = 73 × (n % 7) and y = 73 × (n / 7), with Tile0 at the origin.
        /// </summary>
        public static SpriteRegion Tile0 => SpriteRegion.Create(ScaledX.BB(0f), ScaledY.BB(0f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        public static SpriteRegion Tile1 => SpriteRegion.Create(ScaledX.BB(73f), ScaledY.BB(0f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        public static SpriteRegion Tile2 => SpriteRegion.Create(ScaledX.BB(146f), ScaledY.BB(0f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        public static SpriteRegion Tile3 => SpriteRegion.Create(ScaledX.BB(219f), ScaledY.BB(0f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        public static SpriteRegion Tile4 => SpriteRegion.Create(ScaledX.BB(292f), ScaledY.BB(0f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        public static SpriteRegion Tile5 => SpriteRegion.Create(ScaledX.BB(365f), ScaledY.BB(0f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        public static SpriteRegion Tile6 => SpriteRegion.Create(ScaledX.BB(438f), ScaledY.BB(0f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        /// <summary>
        /// Tile7 opens the second row at y 73, because the first row's last tile ends at x 438 + 71
        /// = 509.
        /// </summary>
        public static SpriteRegion Tile7 => SpriteRegion.Create(ScaledX.BB(0f), ScaledY.BB(73f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        public static SpriteRegion Tile8 => SpriteRegion.Create(ScaledX.BB(73f), ScaledY.BB(73f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        public static SpriteRegion Tile9 => SpriteRegion.Create(ScaledX.BB(146f), ScaledY.BB(73f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        public static SpriteRegion Tile10 => SpriteRegion.Create(ScaledX.BB(219f), ScaledY.BB(73f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        public static SpriteRegion Tile11 => SpriteRegion.Create(ScaledX.BB(292f), ScaledY.BB(73f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        public static SpriteRegion Tile12 => SpriteRegion.Create(ScaledX.BB(365f), ScaledY.BB(73f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        public static SpriteRegion Tile13 => SpriteRegion.Create(ScaledX.BB(438f), ScaledY.BB(73f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        public static SpriteRegion Tile14 => SpriteRegion.Create(ScaledX.BB(0f), ScaledY.BB(146f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        public static SpriteRegion Tile15 => SpriteRegion.Create(ScaledX.BB(73f), ScaledY.BB(146f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        public static SpriteRegion Tile16 => SpriteRegion.Create(ScaledX.BB(146f), ScaledY.BB(146f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        public static SpriteRegion Tile17 => SpriteRegion.Create(ScaledX.BB(219f), ScaledY.BB(146f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        public static SpriteRegion Tile18 => SpriteRegion.Create(ScaledX.BB(292f), ScaledY.BB(146f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        public static SpriteRegion Tile19 => SpriteRegion.Create(ScaledX.BB(365f), ScaledY.BB(146f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        public static SpriteRegion Tile20 => SpriteRegion.Create(ScaledX.BB(438f), ScaledY.BB(146f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        /// <summary>
        /// The last row starts at y 219 and ends at 219 + 71 = 290, well above the elements, which
        /// start at y 433.
        /// </summary>
        public static SpriteRegion Tile21 => SpriteRegion.Create(ScaledX.BB(0f), ScaledY.BB(219f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        public static SpriteRegion Tile22 => SpriteRegion.Create(ScaledX.BB(73f), ScaledY.BB(219f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        public static SpriteRegion Tile23 => SpriteRegion.Create(ScaledX.BB(146f), ScaledY.BB(219f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        public static SpriteRegion Tile24 => SpriteRegion.Create(ScaledX.BB(219f), ScaledY.BB(219f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        public static SpriteRegion Tile25 => SpriteRegion.Create(ScaledX.BB(292f), ScaledY.BB(219f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        public static SpriteRegion Tile26 => SpriteRegion.Create(ScaledX.BB(365f), ScaledY.BB(219f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        public static SpriteRegion Tile27 => SpriteRegion.Create(ScaledX.BB(438f), ScaledY.BB(219f), ScaledX.BB(71f), ScaledY.BB(71f), false);
    
    }
}
