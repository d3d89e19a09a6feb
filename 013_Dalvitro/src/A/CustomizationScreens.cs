using Dalvitro.Unity.TTT.Runtime;

namespace A
{
    /// <summary>
    /// Sprite regions for the skin tiles. Each getter builds a new value on every read from x, y,
    /// width and height passed through ScaledX.BB and ScaledY.BB, followed by a flag.
    /// </summary>
    public static class SkinTileSprites
    {
        public static YH Badge
        {
            get
            {
                // Badge and Emblem share the column starting at x 133, just right of the 131-wide
                // tile. Emblem runs from y 0 to 68 and Badge starts at 70.
                return YH.EB(ScaledX.BB(133f), ScaledY.BB(70f), ScaledX.BB(66f), ScaledY.BB(64f), false);
            }
        }

        public static YH Emblem
        {
            get
            {
                return YH.EB(ScaledX.BB(133f), ScaledY.BB(0f), ScaledX.BB(64f), ScaledY.BB(68f), false);
            }
        }

        public static YH Tile
        {
            get
            {
                return YH.EB(ScaledX.BB(0f), ScaledY.BB(0f), ScaledX.BB(131f), ScaledY.BB(85f), false);
            }
        }

        public static YH BarLeft
        {
            get
            {
                // The bar is drawn in three parts. The left cap (97–111), the 6-wide middle
                // (111–117) and the right cap (117–131) meet edge to edge, so moving one part
                // means moving the others too.
                return YH.EB(ScaledX.BB(97f), ScaledY.BB(87f), ScaledX.BB(14f), ScaledY.BB(28f), false);
            }
        }

        public static YH BarMiddle
        {
            get
            {
                return YH.EB(ScaledX.BB(111f), ScaledY.BB(87f), ScaledX.BB(6f), ScaledY.BB(28f), false);
            }
        }

        public static YH BarRight
        {
            get
            {
                return YH.EB(ScaledX.BB(117f), ScaledY.BB(87f), ScaledX.BB(14f), ScaledY.BB(28f), false);
            }
        }
    }

    /// <summary>
    /// Off and On are the same 64x56 size and sit side by side, so the toggle can swap between them
    /// without shifting its layout.
    /// </summary>
    public static class ToggleSprites
    {
        public static YH Off
        {
            get
            {
                return YH.EB(ScaledX.BB(0f), ScaledY.BB(0f), ScaledX.BB(64f), ScaledY.BB(56f), false);
            }
        }

        public static YH On
        {
            get
            {
                return YH.EB(ScaledX.BB(64f), ScaledY.BB(0f), ScaledX.BB(64f), ScaledY.BB(56f), false);
            }
        }
    }

    /// <summary>
    /// Square takes x 0–176. Banner and Board both start at x 176, with Board in y 0–138 and Banner
    /// from y 140 down.
    /// </summary>
    public static class PanelSprites
    {
        public static YH Square
        {
            get
            {
                return YH.EB(ScaledX.BB(0f), ScaledY.BB(0f), ScaledX.BB(176f), ScaledY.BB(173f), false);
            }
        }

        public static YH Banner
        {
            get
            {
                return YH.EB(ScaledX.BB(176f), ScaledY.BB(140f), ScaledX.BB(246f), ScaledY.BB(138f), false);
            }
        }

        public static YH Board
        {
            get
            {
                return YH.EB(ScaledX.BB(176f), ScaledY.BB(0f), ScaledX.BB(285f), ScaledY.BB(138f), false);
            }
        }
    }

    /// <summary>
    /// The arrows frame the 34-wide indicator at x 40–74. Each pressed state sits directly below
    /// its normal state, 41 pixels lower (y 10 and y 51).
    /// </summary>
    public static class SelectorSprites
    {
        public static YH Indicator
        {
            get
            {
                return YH.EB(ScaledX.BB(40f), ScaledY.BB(0f), ScaledX.BB(34f), ScaledY.BB(52f), false);
            }
        }

        public static YH LeftArrow
        {
            get
            {
                return YH.EB(ScaledX.BB(0f), ScaledY.BB(10f), ScaledX.BB(40f), ScaledY.BB(41f), false);
            }
        }

        public static YH LeftArrowPressed
        {
            get
            {
                return YH.EB(ScaledX.BB(0f), ScaledY.BB(51f), ScaledX.BB(40f), ScaledY.BB(41f), false);
            }
        }

        public static YH RightArrow
        {
            get
            {
                return YH.EB(ScaledX.BB(74f), ScaledY.BB(10f), ScaledX.BB(40f), ScaledY.BB(41f), false);
            }
        }

        public static YH RightArrowPressed
        {
            get
            {
                return YH.EB(ScaledX.BB(74f), ScaledY.BB(51f), ScaledX.BB(40f), ScaledY.BB(41f), false);
            }
        }
    }

    /// <summary>
    /// Background is the only region here whose final flag is true. Every other region on this
    /// screen and the others passes false.
    /// </summary>
    public static class ShopScreenSprites
    {
        public static YH Background
        {
            get
            {
                return YH.EB(ScaledX.BB(0f), ScaledY.BB(0f), ScaledX.BB(237f), ScaledY.BB(436f), true);
            }
        }

        public static YH SecondButton
        {
            get
            {
                // Both buttons are 66x66 and sit side by side under the grid at y 249. FirstButton
                // is at x 237 and SecondButton at x 303.
                return YH.EB(ScaledX.BB(303f), ScaledY.BB(249f), ScaledX.BB(66f), ScaledY.BB(66f), false);
            }
        }

        public static YH FirstButton
        {
            get
            {
                return YH.EB(ScaledX.BB(237f), ScaledY.BB(249f), ScaledX.BB(66f), ScaledY.BB(66f), false);
            }
        }

        /// <summary>
        /// The nine cells form a 3x3 grid of 82x83 pieces starting at x 237, just right of the
        /// 237-wide background. The columns are at x 237, 319 and 401, and the rows at y 0, 83 and
        /// 166.
        /// </summary>
        public static YH TopCentreCell
        {
            get
            {
                return YH.EB(ScaledX.BB(319f), ScaledY.BB(0f), ScaledX.BB(82f), ScaledY.BB(83f), false);
            }
        }

        public static YH TopRightCell
        {
            get
            {
                return YH.EB(ScaledX.BB(401f), ScaledY.BB(0f), ScaledX.BB(82f), ScaledY.BB(83f), false);
            }
        }

        public static YH TopLeftCell
        {
            get
            {
                return YH.EB(ScaledX.BB(237f), ScaledY.BB(0f), ScaledX.BB(82f), ScaledY.BB(83f), false);
            }
        }

        public static YH MiddleCentreCell
        {
            get
            {
                return YH.EB(ScaledX.BB(319f), ScaledY.BB(83f), ScaledX.BB(82f), ScaledY.BB(83f), false);
            }
        }

        public static YH MiddleRightCell
        {
            get
            {
                return YH.EB(ScaledX.BB(401f), ScaledY.BB(83f), ScaledX.BB(82f), ScaledY.BB(83f), false);
            }
        }

        public static YH MiddleLeftCell
        {
            get
            {
                return YH.EB(ScaledX.BB(237f), ScaledY.BB(83f), ScaledX.BB(82f), ScaledY.BB(83f), false);
            }
        }

        public static YH BottomCentreCell
        {
            get
            {
                return YH.EB(ScaledX.BB(319f), ScaledY.BB(166f), ScaledX.BB(82f), ScaledY.BB(83f), false);
            }
        }

        public static YH BottomRightCell
        {
            get
            {
                return YH.EB(ScaledX.BB(401f), ScaledY.BB(166f), ScaledX.BB(82f), ScaledY.BB(83f), false);
            }
        }

        public static YH BottomLeftCell
        {
            get
            {
                return YH.EB(ScaledX.BB(237f), ScaledY.BB(166f), ScaledX.BB(82f), ScaledY.BB(83f), false);
            }
        }

        public static YH FirstMarker
        {
            get
            {
                // The markers run in a row of 40-wide steps: first at x 369, second at 409, third
                // at 449. Note that the properties are declared out of order.
                return YH.EB(ScaledX.BB(369f), ScaledY.BB(249f), ScaledX.BB(40f), ScaledY.BB(36f), false);
            }
        }

        public static YH ThirdMarker
        {
            get
            {
                return YH.EB(ScaledX.BB(449f), ScaledY.BB(249f), ScaledX.BB(40f), ScaledY.BB(36f), false);
            }
        }

        public static YH SecondMarker
        {
            get
            {
                return YH.EB(ScaledX.BB(409f), ScaledY.BB(249f), ScaledX.BB(40f), ScaledY.BB(36f), false);
            }
        }

        public static YH LargeIcon
        {
            get
            {
                return YH.EB(ScaledX.BB(237f), ScaledY.BB(315f), ScaledX.BB(124f), ScaledY.BB(124f), false);
            }
        }

        public static YH Tag
        {
            get
            {
                return YH.EB(ScaledX.BB(361f), ScaledY.BB(315f), ScaledX.BB(69f), ScaledY.BB(56f), false);
            }
        }

        public static YH BarLeft
        {
            get
            {
                // This second bar sits between the buttons and the icons at y 285. It uses the
                // same cap widths (14) and middle width (6) as the tile bar.
                return YH.EB(ScaledX.BB(369f), ScaledY.BB(285f), ScaledX.BB(14f), ScaledY.BB(28f), false);
            }
        }

        public static YH BarMiddle
        {
            get
            {
                return YH.EB(ScaledX.BB(383f), ScaledY.BB(285f), ScaledX.BB(6f), ScaledY.BB(28f), false);
            }
        }

        public static YH BarRight
        {
            get
            {
                return YH.EB(ScaledX.BB(389f), ScaledY.BB(285f), ScaledX.BB(14f), ScaledY.BB(28f), false);
            }
        }
    }
}
