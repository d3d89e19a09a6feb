using Dalvitro.Unity.TTT.Runtime;
namespace Dalvitro.Unity.TTT.UI.Design
{
    public static class GameAtlas
    {
        /// <summary>
        /// Maps an index to a tile; any value outside 0 to 26, including negatives and 27 itself,
        /// falls through to Tile27 rather than throwing.
        /// </summary>
        public static YH GetTile(int index)
        {
            int num = index;
            switch (num)
            {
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
                default: return Tile27;
            }
        }
        /// <summary>
        /// Each property builds a fresh YH on every read, so values are never cached or shared
        /// between callers.
        /// </summary>
        public static YH Element1 => YH.EB(ScaledX.BB(350f), ScaledY.BB(433f), ScaledX.BB(80f), ScaledY.BB(79f), false);
        public static YH Element2 => YH.EB(ScaledX.BB(432f), ScaledY.BB(433f), ScaledX.BB(80f), ScaledY.BB(79f), false);
        public static YH Element3 => YH.EB(ScaledX.BB(0f), ScaledY.BB(511f), ScaledX.BB(124f), ScaledY.BB(125f), false);
        public static YH Element4 => YH.EB(ScaledX.BB(403f), ScaledY.BB(514f), ScaledX.BB(109f), ScaledY.BB(110f), false);
        public static YH Element5 => YH.EB(ScaledX.BB(236f), ScaledY.BB(442f), ScaledX.BB(112f), ScaledY.BB(70f), false);
        public static YH Element6 => YH.EB(ScaledX.BB(126f), ScaledY.BB(511f), ScaledX.BB(89f), ScaledY.BB(56f), false);
        public static YH Element7 => YH.EB(ScaledX.BB(292f), ScaledY.BB(514f), ScaledX.BB(109f), ScaledY.BB(110f), false);
        /// <summary>
        /// Tiles are 71 by 71 cells on a 73-pixel pitch, leaving a 2-pixel gap between neighbours.
        /// </summary>
        public static YH Tile0 => YH.EB(ScaledX.BB(0f), ScaledY.BB(0f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        /// <summary>
        /// Columns step by 73: column c starts at x = 73 * c, so column 6 starts at 438.
        /// </summary>
        public static YH Tile1 => YH.EB(ScaledX.BB(73f), ScaledY.BB(0f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        public static YH Tile2 => YH.EB(ScaledX.BB(146f), ScaledY.BB(0f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        public static YH Tile3 => YH.EB(ScaledX.BB(219f), ScaledY.BB(0f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        public static YH Tile4 => YH.EB(ScaledX.BB(292f), ScaledY.BB(0f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        public static YH Tile5 => YH.EB(ScaledX.BB(365f), ScaledY.BB(0f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        public static YH Tile6 => YH.EB(ScaledX.BB(438f), ScaledY.BB(0f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        /// <summary>
        /// Row r starts at y = 73 * r; this row starts at 73, seven tiles after Tile0.
        /// </summary>
        public static YH Tile7 => YH.EB(ScaledX.BB(0f), ScaledY.BB(73f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        public static YH Tile8 => YH.EB(ScaledX.BB(73f), ScaledY.BB(73f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        public static YH Tile9 => YH.EB(ScaledX.BB(146f), ScaledY.BB(73f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        public static YH Tile10 => YH.EB(ScaledX.BB(219f), ScaledY.BB(73f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        public static YH Tile11 => YH.EB(ScaledX.BB(292f), ScaledY.BB(73f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        public static YH Tile12 => YH.EB(ScaledX.BB(365f), ScaledY.BB(73f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        public static YH Tile13 => YH.EB(ScaledX.BB(438f), ScaledY.BB(73f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        public static YH Tile14 => YH.EB(ScaledX.BB(0f), ScaledY.BB(146f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        public static YH Tile15 => YH.EB(ScaledX.BB(73f), ScaledY.BB(146f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        public static YH Tile16 => YH.EB(ScaledX.BB(146f), ScaledY.BB(146f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        public static YH Tile17 => YH.EB(ScaledX.BB(219f), ScaledY.BB(146f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        public static YH Tile18 => YH.EB(ScaledX.BB(292f), ScaledY.BB(146f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        public static YH Tile19 => YH.EB(ScaledX.BB(365f), ScaledY.BB(146f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        public static YH Tile20 => YH.EB(ScaledX.BB(438f), ScaledY.BB(146f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        /// <summary>
        /// Tile n sits at column n % 7 and row n / 7; Tile21 is column 0, row 3, so y = 219.
        /// </summary>
        public static YH Tile21 => YH.EB(ScaledX.BB(0f), ScaledY.BB(219f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        public static YH Tile22 => YH.EB(ScaledX.BB(73f), ScaledY.BB(219f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        public static YH Tile23 => YH.EB(ScaledX.BB(146f), ScaledY.BB(219f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        public static YH Tile24 => YH.EB(ScaledX.BB(219f), ScaledY.BB(219f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        public static YH Tile25 => YH.EB(ScaledX.BB(292f), ScaledY.BB(219f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        public static YH Tile26 => YH.EB(ScaledX.BB(365f), ScaledY.BB(219f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        /// <summary>
        /// Last tile of the 7 by 4 grid and the fallback for out-of-range indexes in GetTile; its
        /// right edge is 438 + 71 = 509.
        /// </summary>
        public static YH Tile27 => YH.EB(ScaledX.BB(438f), ScaledY.BB(219f), ScaledX.BB(71f), ScaledY.BB(71f), false);
    
    }
}
