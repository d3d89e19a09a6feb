/*
 * Sprite regions from one icon sheet: thirty-two same-sized grid icons, plus nine one-off regions
 * placed below and beside the grid. Every property builds its region on each read: it scales the
 * raw coordinates through ScaledX.BB and ScaledY.BB and passes them to SpriteRegion.Create, so
 * nothing is cached. GetGridIcon maps an integer to one grid icon through a switch, so callers can
 * pick icons by number rather than by property name. The grid icons run row by row, seven to a
 * row, so an icon's index follows from its position on the sheet.
 */
namespace A
{
    using Dalvitro.Unity.TTT.Runtime;

    public static class IconSheet
    {
        /// <summary>
        /// Returns the grid icon for an index from 0 to 31. The icon lies in column index % 7 and
        /// row index / 7, so index 10 gives column 3, row 1, which is GridIcon10 at x 219, y 73.
        /// </summary>
        public static SpriteRegion GetGridIcon(int index)
        {
            // Each case forwards to the matching property, so changing a grid icon's coordinates
            // only needs that property edited, not this switch.
            switch (index)
            {
                case 0: return GridIcon0;
                case 1: return GridIcon1;
                case 2: return GridIcon2;
                case 3: return GridIcon3;
                case 4: return GridIcon4;
                case 5: return GridIcon5;
                case 6: return GridIcon6;
                case 7: return GridIcon7;
                case 8: return GridIcon8;
                case 9: return GridIcon9;
                case 10: return GridIcon10;
                case 11: return GridIcon11;
                case 12: return GridIcon12;
                case 13: return GridIcon13;
                case 14: return GridIcon14;
                case 15: return GridIcon15;
                case 16: return GridIcon16;
                case 17: return GridIcon17;
                case 18: return GridIcon18;
                case 19: return GridIcon19;
                case 20: return GridIcon20;
                case 21: return GridIcon21;
                case 22: return GridIcon22;
                case 23: return GridIcon23;
                case 24: return GridIcon24;
                case 25: return GridIcon25;
                case 26: return GridIcon26;
                case 27: return GridIcon27;
                case 28: return GridIcon28;
                case 29: return GridIcon29;
                case 30: return GridIcon30;
                case 31: return GridIcon31;
                // Any index outside 0 to 31, including negative values and 32, yields the first
                // icon instead of throwing, so a bad index shows the wrong icon rather than
                // failing.
                default: return GridIcon0;
            }
        }

        /// <summary>
        /// Region1 and Region2 sit side by side on the row starting at y 433, each 80 by 79.
        /// Region1 spans x 350 to 430, leaving a two-unit gap before Region2 at 432.
        /// </summary>
        public static SpriteRegion Region1
        {
            get => 
                SpriteRegion.Create(ScaledX.BB(350f), ScaledY.BB(433f), ScaledX.BB(80f), ScaledY.BB(79f), false);
        }

        /// <summary>
        /// Ends at x 512 (432 + 80) and y 512 (433 + 79), the far corner of this pair.
        /// </summary>
        public static SpriteRegion Region2
        {
            get => 
                SpriteRegion.Create(ScaledX.BB(432f), ScaledY.BB(433f), ScaledX.BB(80f), ScaledY.BB(79f), false);
        }

        /// <summary>
        /// Spans x 439 to 512 and y 368 to 431, ending two units above Region1 and Region2; Region9
        /// sits just to its left.
        /// </summary>
        public static SpriteRegion Region3
        {
            get => 
                SpriteRegion.Create(ScaledX.BB(439f), ScaledY.BB(368f), ScaledX.BB(73f), ScaledY.BB(63f), false);
        }

        /// <summary>
        /// The largest one-off region, 124 by 125, at the left edge from y 511; Region7 starts at x
        /// 126, two units to its right.
        /// </summary>
        public static SpriteRegion Region4
        {
            get => 
                SpriteRegion.Create(ScaledX.BB(0f), ScaledY.BB(511f), ScaledX.BB(124f), ScaledY.BB(125f), false);
        }

        /// <summary>
        /// Same 109 by 110 size as Region8. It starts at x 403, two units past Region8's right edge
        /// (292 + 109 = 401), and reaches x 512.
        /// </summary>
        public static SpriteRegion Region5
        {
            get => 
                SpriteRegion.Create(ScaledX.BB(403f), ScaledY.BB(514f), ScaledX.BB(109f), ScaledY.BB(110f), false);
        }

        /// <summary>
        /// Spans x 236 to 348 and y 442 to 512, so it ends two units left of Region1 at x 350.
        /// </summary>
        public static SpriteRegion Region6
        {
            get => 
                SpriteRegion.Create(ScaledX.BB(236f), ScaledY.BB(442f), ScaledX.BB(112f), ScaledY.BB(70f), false);
        }

        /// <summary>
        /// 89 by 56, starting at y 511 like Region4, so the two share a top edge.
        /// </summary>
        public static SpriteRegion Region7
        {
            get => 
                SpriteRegion.Create(ScaledX.BB(126f), ScaledY.BB(511f), ScaledX.BB(89f), ScaledY.BB(56f), false);
        }

        /// <summary>
        /// Starts at y 514, three units lower than Region4 and Region7, and spans x 292 to 401.
        /// </summary>
        public static SpriteRegion Region8
        {
            get => 
                SpriteRegion.Create(ScaledX.BB(292f), ScaledY.BB(514f), ScaledX.BB(109f), ScaledY.BB(110f), false);
        }

        /// <summary>
        /// Spans x 364 to 437 and y 369 to 431. It is one unit shorter and starts one unit lower
        /// than Region3, so their bottoms line up at 431.
        /// </summary>
        public static SpriteRegion Region9
        {
            get => 
                SpriteRegion.Create(ScaledX.BB(364f), ScaledY.BB(369f), ScaledX.BB(73f), ScaledY.BB(62f), false);
        }

        /// <summary>
        /// Grid icons are 71 by 71 on a 73-unit pitch, leaving two units between neighbours. Row 0
        /// holds indices 0 to 6 at x 0, 73, 146, 219, 292, 365 and 438; this icon is also the
        /// fallback in GetGridIcon.
        /// </summary>
        public static SpriteRegion GridIcon0
        {
            get => 
                SpriteRegion.Create(ScaledX.BB(0f), ScaledY.BB(0f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        }

        public static SpriteRegion GridIcon1
        {
            get => 
                SpriteRegion.Create(ScaledX.BB(73f), ScaledY.BB(0f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        }

        public static SpriteRegion GridIcon2
        {
            get => 
                SpriteRegion.Create(ScaledX.BB(146f), ScaledY.BB(0f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        }

        public static SpriteRegion GridIcon3
        {
            get => 
                SpriteRegion.Create(ScaledX.BB(219f), ScaledY.BB(0f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        }

        public static SpriteRegion GridIcon4
        {
            get => 
                SpriteRegion.Create(ScaledX.BB(292f), ScaledY.BB(0f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        }

        public static SpriteRegion GridIcon5
        {
            get => 
                SpriteRegion.Create(ScaledX.BB(365f), ScaledY.BB(0f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        }

        /// <summary>
        /// Last column of a row: x 438 = 6 × 73, ending at 509 before the next index wraps back to
        /// x 0.
        /// </summary>
        public static SpriteRegion GridIcon6
        {
            get => 
                SpriteRegion.Create(ScaledX.BB(438f), ScaledY.BB(0f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        }

        /// <summary>
        /// First icon of row 1: index 7 wraps to column 0, at y 73 = 1 × 73.
        /// </summary>
        public static SpriteRegion GridIcon7
        {
            get => 
                SpriteRegion.Create(ScaledX.BB(0f), ScaledY.BB(73f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        }

        public static SpriteRegion GridIcon8
        {
            get => 
                SpriteRegion.Create(ScaledX.BB(73f), ScaledY.BB(73f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        }

        public static SpriteRegion GridIcon9
        {
            get => 
                SpriteRegion.Create(ScaledX.BB(146f), ScaledY.BB(73f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        }

        public static SpriteRegion GridIcon10
        {
            get => 
                SpriteRegion.Create(ScaledX.BB(219f), ScaledY.BB(73f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        }

        public static SpriteRegion GridIcon11
        {
            get => 
                SpriteRegion.Create(ScaledX.BB(292f), ScaledY.BB(73f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        }

        public static SpriteRegion GridIcon12
        {
            get => 
                SpriteRegion.Create(ScaledX.BB(365f), ScaledY.BB(73f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        }

        public static SpriteRegion GridIcon13
        {
            get => 
                SpriteRegion.Create(ScaledX.BB(438f), ScaledY.BB(73f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        }

        /// <summary>
        /// Row 2 starts here, at y 146 = 2 × 73.
        /// </summary>
        public static SpriteRegion GridIcon14
        {
            get => 
                SpriteRegion.Create(ScaledX.BB(0f), ScaledY.BB(146f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        }

        public static SpriteRegion GridIcon15
        {
            get => 
                SpriteRegion.Create(ScaledX.BB(73f), ScaledY.BB(146f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        }

        public static SpriteRegion GridIcon16
        {
            get => 
                SpriteRegion.Create(ScaledX.BB(146f), ScaledY.BB(146f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        }

        public static SpriteRegion GridIcon17
        {
            get => 
                SpriteRegion.Create(ScaledX.BB(219f), ScaledY.BB(146f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        }

        public static SpriteRegion GridIcon18
        {
            get => 
                SpriteRegion.Create(ScaledX.BB(292f), ScaledY.BB(146f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        }

        public static SpriteRegion GridIcon19
        {
            get => 
                SpriteRegion.Create(ScaledX.BB(365f), ScaledY.BB(146f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        }

        public static SpriteRegion GridIcon20
        {
            get => 
                SpriteRegion.Create(ScaledX.BB(438f), ScaledY.BB(146f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        }

        /// <summary>
        /// Row 3 starts here, at y 219 = 3 × 73.
        /// </summary>
        public static SpriteRegion GridIcon21
        {
            get => 
                SpriteRegion.Create(ScaledX.BB(0f), ScaledY.BB(219f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        }

        public static SpriteRegion GridIcon22
        {
            get => 
                SpriteRegion.Create(ScaledX.BB(73f), ScaledY.BB(219f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        }

        public static SpriteRegion GridIcon23
        {
            get => 
                SpriteRegion.Create(ScaledX.BB(146f), ScaledY.BB(219f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        }

        public static SpriteRegion GridIcon24
        {
            get => 
                SpriteRegion.Create(ScaledX.BB(219f), ScaledY.BB(219f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        }

        public static SpriteRegion GridIcon25
        {
            get => 
                SpriteRegion.Create(ScaledX.BB(292f), ScaledY.BB(219f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        }

        public static SpriteRegion GridIcon26
        {
            get => 
                SpriteRegion.Create(ScaledX.BB(365f), ScaledY.BB(219f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        }

        public static SpriteRegion GridIcon27
        {
            get => 
                SpriteRegion.Create(ScaledX.BB(438f), ScaledY.BB(219f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        }

        /// <summary>
        /// Row 4 starts at y 292 = 4 × 73 and holds only indices 28 to 31, so the grid's lower edge
        /// is at 363 (292 + 71).
        /// </summary>
        public static SpriteRegion GridIcon28
        {
            get => 
                SpriteRegion.Create(ScaledX.BB(0f), ScaledY.BB(292f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        }

        public static SpriteRegion GridIcon29
        {
            get => 
                SpriteRegion.Create(ScaledX.BB(73f), ScaledY.BB(292f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        }

        public static SpriteRegion GridIcon30
        {
            get => 
                SpriteRegion.Create(ScaledX.BB(146f), ScaledY.BB(292f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        }

        /// <summary>
        /// The highest index GetGridIcon accepts: 31 gives column 31 % 7 = 3 and row 31 / 7 = 4,
        /// matching x 219, y 292.
        /// </summary>
        public static SpriteRegion GridIcon31
        {
            get => 
                SpriteRegion.Create(ScaledX.BB(219f), ScaledY.BB(292f), ScaledX.BB(71f), ScaledY.BB(71f), false);
        }
    }
}
