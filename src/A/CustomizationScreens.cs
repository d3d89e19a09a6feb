/*
 * Exposes named rectangles on sprite sheets as read-only static properties, one static class per
 * sheet. Each getter passes x and width through ScaledX.BB and y and height through ScaledY.BB,
 * then hands them with a flag to SpriteRegion.Create. Results are computed on every read, and
 * nothing is cached or shared between classes. Within a class the rectangles sit edge to edge or
 * on regular grids, so a change to one size has to be carried into the coordinates of the regions
 * that abut it.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace A
{
    /// <summary>
    /// Sprite regions for the skin tiles. Each getter builds a new value on every read from x, y,
    /// width and height passed through ScaledX.BB and ScaledY.BB, followed by a flag.
    /// </summary>
    public static class SkinTileSprites
    {
        /// <summary>
        /// Badge and Emblem share the column at x 133, just right of Tile, which ends at 131.
        /// Emblem spans y 0 to 68 and Badge starts just below it at 70.
        /// </summary>
        public static SpriteRegion Badge
        {
            get
            {
                return SpriteRegion.Create(ScaledX.BB(133f), ScaledY.BB(70f), ScaledX.BB(66f), ScaledY.BB(64f), false);
            }
        }

        public static SpriteRegion Emblem
        {
            get
            {
                return SpriteRegion.Create(ScaledX.BB(133f), ScaledY.BB(0f), ScaledX.BB(64f), ScaledY.BB(68f), false);
            }
        }

        public static SpriteRegion Tile
        {
            get
            {
                return SpriteRegion.Create(ScaledX.BB(0f), ScaledY.BB(0f), ScaledX.BB(131f), ScaledY.BB(85f), false);
            }
        }

        /// <summary>
        /// The three bar pieces form one strip 28 high at y 87, joined end to end. BarLeft covers x
        /// 97 to 111, BarMiddle 111 to 117 and BarRight 117 to 131, which is also Tile's right
        /// edge. Resizing one piece means moving the pieces after it.
        /// </summary>
        public static SpriteRegion BarLeft
        {
            get
            {
                return SpriteRegion.Create(ScaledX.BB(97f), ScaledY.BB(87f), ScaledX.BB(14f), ScaledY.BB(28f), false);
            }
        }

        public static SpriteRegion BarMiddle
        {
            get
            {
                return SpriteRegion.Create(ScaledX.BB(111f), ScaledY.BB(87f), ScaledX.BB(6f), ScaledY.BB(28f), false);
            }
        }

        public static SpriteRegion BarRight
        {
            get
            {
                return SpriteRegion.Create(ScaledX.BB(117f), ScaledY.BB(87f), ScaledX.BB(14f), ScaledY.BB(28f), false);
            }
        }
    }

    /// <summary>
    /// Two equal 64 by 56 frames sit side by side. Off spans x 0 to 64 and On starts exactly at 64,
    /// so widening Off without moving On would make them overlap.
    /// </summary>
    public static class ToggleSprites
    {
        public static SpriteRegion Off
        {
            get
            {
                return SpriteRegion.Create(ScaledX.BB(0f), ScaledY.BB(0f), ScaledX.BB(64f), ScaledY.BB(56f), false);
            }
        }

        public static SpriteRegion On
        {
            get
            {
                return SpriteRegion.Create(ScaledX.BB(64f), ScaledY.BB(0f), ScaledX.BB(64f), ScaledY.BB(56f), false);
            }
        }
    }

    /// <summary>
    /// Square fills x 0 to 176. Board and Banner both start at x 176 and are stacked, with Board at
    /// y 0 to 138 and Banner from y 140, leaving a two-unit gap between them.
    /// </summary>
    public static class PanelSprites
    {
        public static SpriteRegion Square
        {
            get
            {
                return SpriteRegion.Create(ScaledX.BB(0f), ScaledY.BB(0f), ScaledX.BB(176f), ScaledY.BB(173f), false);
            }
        }

        public static SpriteRegion Banner
        {
            get
            {
                return SpriteRegion.Create(ScaledX.BB(176f), ScaledY.BB(140f), ScaledX.BB(246f), ScaledY.BB(138f), false);
            }
        }

        public static SpriteRegion Board
        {
            get
            {
                return SpriteRegion.Create(ScaledX.BB(176f), ScaledY.BB(0f), ScaledX.BB(285f), ScaledY.BB(138f), false);
            }
        }
    }

    /// <summary>
    /// The normal row reads LeftArrow (x 0 to 40), Indicator (40 to 74) and RightArrow (74 to 114).
    /// Each pressed arrow keeps its arrow's x and sits at y 51, which is 10 + 41, directly under
    /// the normal one.
    /// </summary>
    public static class SelectorSprites
    {
        public static SpriteRegion Indicator
        {
            get
            {
                return SpriteRegion.Create(ScaledX.BB(40f), ScaledY.BB(0f), ScaledX.BB(34f), ScaledY.BB(52f), false);
            }
        }

        public static SpriteRegion LeftArrow
        {
            get
            {
                return SpriteRegion.Create(ScaledX.BB(0f), ScaledY.BB(10f), ScaledX.BB(40f), ScaledY.BB(41f), false);
            }
        }

        public static SpriteRegion LeftArrowPressed
        {
            get
            {
                return SpriteRegion.Create(ScaledX.BB(0f), ScaledY.BB(51f), ScaledX.BB(40f), ScaledY.BB(41f), false);
            }
        }

        public static SpriteRegion RightArrow
        {
            get
            {
                return SpriteRegion.Create(ScaledX.BB(74f), ScaledY.BB(10f), ScaledX.BB(40f), ScaledY.BB(41f), false);
            }
        }

        public static SpriteRegion RightArrowPressed
        {
            get
            {
                return SpriteRegion.Create(ScaledX.BB(74f), ScaledY.BB(51f), ScaledX.BB(40f), ScaledY.BB(41f), false);
            }
        }
    }

    /// <summary>
    /// Background fills x 0 to 237 and is the only region in this file created with the flag set to
    /// true; every other region here starts at x 237 or further right.
    /// </summary>
    public static class ShopScreenSprites
    {
        public static SpriteRegion Background
        {
            get
            {
                return SpriteRegion.Create(ScaledX.BB(0f), ScaledY.BB(0f), ScaledX.BB(237f), ScaledY.BB(436f), true);
            }
        }

        /// <summary>
        /// The two 66 by 66 buttons sit just below the cell grid at y 249: FirstButton at x 237 and
        /// SecondButton at 303, which is 237 + 66.
        /// </summary>
        public static SpriteRegion SecondButton
        {
            get
            {
                return SpriteRegion.Create(ScaledX.BB(303f), ScaledY.BB(249f), ScaledX.BB(66f), ScaledY.BB(66f), false);
            }
        }

        public static SpriteRegion FirstButton
        {
            get
            {
                return SpriteRegion.Create(ScaledX.BB(237f), ScaledY.BB(249f), ScaledX.BB(66f), ScaledY.BB(66f), false);
            }
        }

        /// <summary>
        /// The nine cells form a 3 by 3 grid of 82 by 83 regions. Columns are at x 237, 319 and 401
        /// and rows at y 0, 83 and 166, so the grid ends at x 483 and y 249.
        /// </summary>
        public static SpriteRegion TopCentreCell
        {
            get
            {
                return SpriteRegion.Create(ScaledX.BB(319f), ScaledY.BB(0f), ScaledX.BB(82f), ScaledY.BB(83f), false);
            }
        }

        public static SpriteRegion TopRightCell
        {
            get
            {
                return SpriteRegion.Create(ScaledX.BB(401f), ScaledY.BB(0f), ScaledX.BB(82f), ScaledY.BB(83f), false);
            }
        }

        public static SpriteRegion TopLeftCell
        {
            get
            {
                return SpriteRegion.Create(ScaledX.BB(237f), ScaledY.BB(0f), ScaledX.BB(82f), ScaledY.BB(83f), false);
            }
        }

        public static SpriteRegion MiddleCentreCell
        {
            get
            {
                return SpriteRegion.Create(ScaledX.BB(319f), ScaledY.BB(83f), ScaledX.BB(82f), ScaledY.BB(83f), false);
            }
        }

        public static SpriteRegion MiddleRightCell
        {
            get
            {
                return SpriteRegion.Create(ScaledX.BB(401f), ScaledY.BB(83f), ScaledX.BB(82f), ScaledY.BB(83f), false);
            }
        }

        public static SpriteRegion MiddleLeftCell
        {
            get
            {
                return SpriteRegion.Create(ScaledX.BB(237f), ScaledY.BB(83f), ScaledX.BB(82f), ScaledY.BB(83f), false);
            }
        }

        public static SpriteRegion BottomCentreCell
        {
            get
            {
                return SpriteRegion.Create(ScaledX.BB(319f), ScaledY.BB(166f), ScaledX.BB(82f), ScaledY.BB(83f), false);
            }
        }

        public static SpriteRegion BottomRightCell
        {
            get
            {
                return SpriteRegion.Create(ScaledX.BB(401f), ScaledY.BB(166f), ScaledX.BB(82f), ScaledY.BB(83f), false);
            }
        }

        public static SpriteRegion BottomLeftCell
        {
            get
            {
                return SpriteRegion.Create(ScaledX.BB(237f), ScaledY.BB(166f), ScaledX.BB(82f), ScaledY.BB(83f), false);
            }
        }

        /// <summary>
        /// Markers are 40 by 36 and run left to right as First (x 369), Second (409) and Third
        /// (449). They start where SecondButton ends at 303 + 66, and declaration order puts Third
        /// before Second, so go by x rather than order.
        /// </summary>
        public static SpriteRegion FirstMarker
        {
            get
            {
                return SpriteRegion.Create(ScaledX.BB(369f), ScaledY.BB(249f), ScaledX.BB(40f), ScaledY.BB(36f), false);
            }
        }

        public static SpriteRegion ThirdMarker
        {
            get
            {
                return SpriteRegion.Create(ScaledX.BB(449f), ScaledY.BB(249f), ScaledX.BB(40f), ScaledY.BB(36f), false);
            }
        }

        public static SpriteRegion SecondMarker
        {
            get
            {
                return SpriteRegion.Create(ScaledX.BB(409f), ScaledY.BB(249f), ScaledX.BB(40f), ScaledY.BB(36f), false);
            }
        }

        /// <summary>
        /// LargeIcon starts at y 315, below the buttons (249 + 66), and Tag follows it at x 361,
        /// which is 237 + 124.
        /// </summary>
        public static SpriteRegion LargeIcon
        {
            get
            {
                return SpriteRegion.Create(ScaledX.BB(237f), ScaledY.BB(315f), ScaledX.BB(124f), ScaledY.BB(124f), false);
            }
        }

        public static SpriteRegion Tag
        {
            get
            {
                return SpriteRegion.Create(ScaledX.BB(361f), ScaledY.BB(315f), ScaledX.BB(69f), ScaledY.BB(56f), false);
            }
        }

        /// <summary>
        /// These pieces have the same sizes as the SkinTileSprites bars and sit under the markers
        /// at y 285 (249 + 36), spanning x 369 to 383, 383 to 389 and 389 to 403.
        /// </summary>
        public static SpriteRegion BarLeft
        {
            get
            {
                return SpriteRegion.Create(ScaledX.BB(369f), ScaledY.BB(285f), ScaledX.BB(14f), ScaledY.BB(28f), false);
            }
        }

        public static SpriteRegion BarMiddle
        {
            get
            {
                return SpriteRegion.Create(ScaledX.BB(383f), ScaledY.BB(285f), ScaledX.BB(6f), ScaledY.BB(28f), false);
            }
        }

        public static SpriteRegion BarRight
        {
            get
            {
                return SpriteRegion.Create(ScaledX.BB(389f), ScaledY.BB(285f), ScaledX.BB(14f), ScaledY.BB(28f), false);
            }
        }
    }
}
