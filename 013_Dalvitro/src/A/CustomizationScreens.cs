using Dalvitro.Unity.TTT.Runtime;

namespace A
{
    /// <summary>
    /// Sprite regions for the skin tiles. Each getter builds a new value on every read from x, y,
    /// width and height passed through VG.BB and WG.BB, followed by a flag.
    /// </summary>
    public static class SkinTileSprites
    {
        public static YH Badge
        {
            get
            {
                // Badge and Emblem share the column starting at x 133, just right of the 131-wide
                // tile. Emblem runs from y 0 to 68 and Badge starts at 70.
                return YH.EB(VG.BB(133f), WG.BB(70f), VG.BB(66f), WG.BB(64f), false);
            }
        }

        public static YH Emblem
        {
            get
            {
                return YH.EB(VG.BB(133f), WG.BB(0f), VG.BB(64f), WG.BB(68f), false);
            }
        }

        public static YH Tile
        {
            get
            {
                return YH.EB(VG.BB(0f), WG.BB(0f), VG.BB(131f), WG.BB(85f), false);
            }
        }

        public static YH BarLeft
        {
            get
            {
                // The bar is drawn in three parts. The left cap (97–111), the 6-wide middle
                // (111–117) and the right cap (117–131) meet edge to edge, so moving one part
                // means moving the others too.
                return YH.EB(VG.BB(97f), WG.BB(87f), VG.BB(14f), WG.BB(28f), false);
            }
        }

        public static YH BarMiddle
        {
            get
            {
                return YH.EB(VG.BB(111f), WG.BB(87f), VG.BB(6f), WG.BB(28f), false);
            }
        }

        public static YH BarRight
        {
            get
            {
                return YH.EB(VG.BB(117f), WG.BB(87f), VG.BB(14f), WG.BB(28f), false);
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
                return YH.EB(VG.BB(0f), WG.BB(0f), VG.BB(64f), WG.BB(56f), false);
            }
        }

        public static YH On
        {
            get
            {
                return YH.EB(VG.BB(64f), WG.BB(0f), VG.BB(64f), WG.BB(56f), false);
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
                return YH.EB(VG.BB(0f), WG.BB(0f), VG.BB(176f), WG.BB(173f), false);
            }
        }

        public static YH Banner
        {
            get
            {
                return YH.EB(VG.BB(176f), WG.BB(140f), VG.BB(246f), WG.BB(138f), false);
            }
        }

        public static YH Board
        {
            get
            {
                return YH.EB(VG.BB(176f), WG.BB(0f), VG.BB(285f), WG.BB(138f), false);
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
                return YH.EB(VG.BB(40f), WG.BB(0f), VG.BB(34f), WG.BB(52f), false);
            }
        }

        public static YH LeftArrow
        {
            get
            {
                return YH.EB(VG.BB(0f), WG.BB(10f), VG.BB(40f), WG.BB(41f), false);
            }
        }

        public static YH LeftArrowPressed
        {
            get
            {
                return YH.EB(VG.BB(0f), WG.BB(51f), VG.BB(40f), WG.BB(41f), false);
            }
        }

        public static YH RightArrow
        {
            get
            {
                return YH.EB(VG.BB(74f), WG.BB(10f), VG.BB(40f), WG.BB(41f), false);
            }
        }

        public static YH RightArrowPressed
        {
            get
            {
                return YH.EB(VG.BB(74f), WG.BB(51f), VG.BB(40f), WG.BB(41f), false);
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
                return YH.EB(VG.BB(0f), WG.BB(0f), VG.BB(237f), WG.BB(436f), true);
            }
        }

        public static YH SecondButton
        {
            get
            {
                // Both buttons are 66x66 and sit side by side under the grid at y 249. FirstButton
                // is at x 237 and SecondButton at x 303.
                return YH.EB(VG.BB(303f), WG.BB(249f), VG.BB(66f), WG.BB(66f), false);
            }
        }

        public static YH FirstButton
        {
            get
            {
                return YH.EB(VG.BB(237f), WG.BB(249f), VG.BB(66f), WG.BB(66f), false);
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
                return YH.EB(VG.BB(319f), WG.BB(0f), VG.BB(82f), WG.BB(83f), false);
            }
        }

        public static YH TopRightCell
        {
            get
            {
                return YH.EB(VG.BB(401f), WG.BB(0f), VG.BB(82f), WG.BB(83f), false);
            }
        }

        public static YH TopLeftCell
        {
            get
            {
                return YH.EB(VG.BB(237f), WG.BB(0f), VG.BB(82f), WG.BB(83f), false);
            }
        }

        public static YH MiddleCentreCell
        {
            get
            {
                return YH.EB(VG.BB(319f), WG.BB(83f), VG.BB(82f), WG.BB(83f), false);
            }
        }

        public static YH MiddleRightCell
        {
            get
            {
                return YH.EB(VG.BB(401f), WG.BB(83f), VG.BB(82f), WG.BB(83f), false);
            }
        }

        public static YH MiddleLeftCell
        {
            get
            {
                return YH.EB(VG.BB(237f), WG.BB(83f), VG.BB(82f), WG.BB(83f), false);
            }
        }

        public static YH BottomCentreCell
        {
            get
            {
                return YH.EB(VG.BB(319f), WG.BB(166f), VG.BB(82f), WG.BB(83f), false);
            }
        }

        public static YH BottomRightCell
        {
            get
            {
                return YH.EB(VG.BB(401f), WG.BB(166f), VG.BB(82f), WG.BB(83f), false);
            }
        }

        public static YH BottomLeftCell
        {
            get
            {
                return YH.EB(VG.BB(237f), WG.BB(166f), VG.BB(82f), WG.BB(83f), false);
            }
        }

        public static YH FirstMarker
        {
            get
            {
                // The markers run in a row of 40-wide steps: first at x 369, second at 409, third
                // at 449. Note that the properties are declared out of order.
                return YH.EB(VG.BB(369f), WG.BB(249f), VG.BB(40f), WG.BB(36f), false);
            }
        }

        public static YH ThirdMarker
        {
            get
            {
                return YH.EB(VG.BB(449f), WG.BB(249f), VG.BB(40f), WG.BB(36f), false);
            }
        }

        public static YH SecondMarker
        {
            get
            {
                return YH.EB(VG.BB(409f), WG.BB(249f), VG.BB(40f), WG.BB(36f), false);
            }
        }

        public static YH LargeIcon
        {
            get
            {
                return YH.EB(VG.BB(237f), WG.BB(315f), VG.BB(124f), WG.BB(124f), false);
            }
        }

        public static YH Tag
        {
            get
            {
                return YH.EB(VG.BB(361f), WG.BB(315f), VG.BB(69f), WG.BB(56f), false);
            }
        }

        public static YH BarLeft
        {
            get
            {
                // This second bar sits between the buttons and the icons at y 285. It uses the
                // same cap widths (14) and middle width (6) as the tile bar.
                return YH.EB(VG.BB(369f), WG.BB(285f), VG.BB(14f), WG.BB(28f), false);
            }
        }

        public static YH BarMiddle
        {
            get
            {
                return YH.EB(VG.BB(383f), WG.BB(285f), VG.BB(6f), WG.BB(28f), false);
            }
        }

        public static YH BarRight
        {
            get
            {
                return YH.EB(VG.BB(389f), WG.BB(285f), VG.BB(14f), WG.BB(28f), false);
            }
        }
    }
}
