/*
 * Maps the opponent selector's artwork to sprites and texture coordinates: highlighter, row, label
 * and star pieces as fixed pixel rectangles, star UV quads built once in the static constructor,
 * and country flags chosen by an integer country code. Flags come from a four-by-eight grid of 62
 * by 38 cells, plus one extra cell for code 0. Two parallel switches turn a code into the same
 * grid cell. One returns a pixel-space sprite, and the other returns four UVs for that cell at
 * double size, normalized to a 1024 by 512 texture. Unknown codes fall back to row 3, column 5 in
 * both switches.
 */
using Dalvitro.Unity.Ui.Orthographic;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Atlases
{
    public static class OpponentSelectorAtlas
    {
        /// <summary>
        /// Runs once, before the class is first used, so the three star UV arrays already exist
        /// when any property is read.
        /// </summary>
        static OpponentSelectorAtlas()
        {
            // This is StarEmpty's rectangle doubled: x 276..302 becomes 552..604, giving 552/1024
            // = 0.5390625 and 604/1024 = 0.58984375, and y 74..104 becomes 148..208, giving a
            // lower V of (512 - 208)/512 = 0.59375 and a height of 60/512 = 0.1171875.
            EmptyStarUVs = new[]
            {
                new Vector2(0.5390625f, 0.59375f),
                new Vector2(0.58984375f, 0.59375f),
                new Vector2(0.5390625f, 0.59375f + 0.1171875f),
                new Vector2(0.58984375f, 0.59375f + 0.1171875f),

            };

            // Doubles StarFull's x 328..354 into 656..708, giving 656/1024 = 0.640625 and 708/1024
            // = 0.69140625, on the same V band as the other stars.
            FullStarUVs = new[]
            {
                new Vector2(0.640625f, 0.59375f),
                new Vector2(0.69140625f, 0.59375f),
                new Vector2(0.640625f, 0.59375f + 0.1171875f),
                new Vector2(0.69140625f, 0.59375f + 0.1171875f),
            };

            // Doubles StarHalf's x 302..328, so its left edge equals the empty star's right edge
            // and its right edge equals the full star's left edge.
            HalfStarUVs = new[]
            {
                new Vector2(0.58984375f, 0.59375f),
                new Vector2(0.640625f, 0.59375f),
                new Vector2(0.58984375f, 0.59375f + 0.1171875f),
                new Vector2(0.640625f, 0.59375f + 0.1171875f)
            };
        }

        /// <summary>
        /// Each getter hands out the same array object on every read, so a write to one of its
        /// elements is seen by every later reader.
        /// </summary>
        public static Vector2[] EmptyStarUVs { get; private set; }
        public static Vector2[] FullStarUVs { get; private set; }
        public static Vector2[] HalfStarUVs { get; private set; }

        /// <summary>
        /// The numbers are pixel x, y, width and height: the flag helpers double col * 62 and width
        /// 62 into left and left + 124, and 104 + row * 38 and height 38 into top and top + 76.
        /// </summary>
        public static Sprite HighlighterBotLeft { get { return Sprite.CreateScaled(270, 12, 38, 62); } }
        public static Sprite HighlighterBotRight { get { return Sprite.CreateScaled(384, 0, 44, 74); } }
        public static Sprite HighlighterCurve { get { return Sprite.CreateScaled(308, 0, 76, 74); } }
        public static Sprite HighlighterLeftMid { get { return Sprite.CreateScaled(428, 38, 42, 4); } }
        public static Sprite HighlighterMid { get { return Sprite.CreateScaled(450, 38, 6, 4); } }
        public static Sprite HighlighterRightMid { get { return Sprite.CreateScaled(470, 38, 42, 4); } }
        public static Sprite HighlighterStretchBot { get { return Sprite.CreateScaled(496, 104, 8, 62); } }
        public static Sprite HighlighterStretchTop { get { return Sprite.CreateScaled(504, 104, 8, 62); } }
        public static Sprite HighlighterTopLeft { get { return Sprite.CreateScaled(428, 0, 42, 44); } }
        public static Sprite HighlighterTopMid { get { return Sprite.CreateScaled(470, 0, 8, 44); } }
        public static Sprite HighlighterTopRight { get { return Sprite.CreateScaled(470, 0, 42, 44); } }

        public static Sprite Name { get { return Sprite.CreateScaled(158, 34, 78, 30); } }
        /// <summary>
        /// The row pieces run edge to edge on y 74..104: RowStretch at x 270, then StarEmpty,
        /// StarHalf and StarFull at 276, 302 and 328, and RowEnd at 354.
        /// </summary>
        public static Sprite RowEnd { get { return Sprite.CreateScaled(354, 74, 16, 30); } }
        public static Sprite RowStretch { get { return Sprite.CreateScaled(270, 74, 6, 30); } }
        public static Sprite Skill { get { return Sprite.CreateScaled(428, 44, 70, 36); } }
        public static Sprite Stamina { get { return Sprite.CreateScaled(158, 0, 112, 34); } }
        public static Sprite StarEmpty { get { return Sprite.CreateScaled(276, 74, 26, 30); } }
        public static Sprite StarFull { get { return Sprite.CreateScaled(328, 74, 26, 30); } }
        public static Sprite StarHalf { get { return Sprite.CreateScaled(302, 74, 26, 30); } }
        /// <summary>
        /// Title spans y 64..104 and ends exactly where the flag grid's first row begins.
        /// </summary>
        public static Sprite Title { get { return Sprite.CreateScaled(0, 64, 270, 40); } }

        /// <summary>
        /// Returns the four UVs of a country's flag cell. The cases must stay in step with
        /// GetFlagSpriteForCountry, or a flag's sprite and its UVs point at different cells.
        /// Country 0 uses the fixed Malta rectangle at double scale, matching its sprite.
        /// </summary>
        public static Vector2[] GetFlagUVsForCountry(int country)
        {
            // Codes are assigned to cells in ascending numeric order, eight per row, starting at
            // row 0, so the 32 listed codes fill the four-by-eight grid with no cell left over.
            switch (country)
            {
                // Doubled from the Malta sprite (0, 0, 62, 38): x 0..124, y 0..76.
                case 0: // MT - Malta
                    return new[]
                    {
                        new Vector2(0f, (512 - 76) * (1.0f / 512)),
                        new Vector2(124 * (1.0f / 1024), (512 - 76) * (1.0f / 512)),
                        new Vector2(0f, 1f),
                        new Vector2(124 * (1.0f / 1024), 1f)
                    };
                // Example: row 0, column 0 gives left 0, top 208, right 124 and bottom 284, so U
                // runs from 0 to 0.12109375 and V from 228/512 = 0.4453125 to 304/512 = 0.59375,
                // the V at which the star band begins.
                case 11: // AT - Austria
                    return GetUVsForFlagPosition(0, 0);
                case 14: // BE - Belgium
                    return GetUVsForFlagPosition(0, 1);
                case 15: // BG - Bulgaria
                    return GetUVsForFlagPosition(0, 2);
                case 21: // CH - Switzerland
                    return GetUVsForFlagPosition(0, 3);
                case 40: // DE - Germany
                    return GetUVsForFlagPosition(0, 4);
                case 46: // DK - Denmark
                    return GetUVsForFlagPosition(0, 5);
                case 56: // ES - Spain
                    return GetUVsForFlagPosition(0, 6);
                case 60: // FI - Finland
                    return GetUVsForFlagPosition(0, 7);
                case 61: // FO - Faroe Islands
                    return GetUVsForFlagPosition(1, 0);
                case 76: // GI - Gibraltar
                    return GetUVsForFlagPosition(1, 1);
                case 83: // GR - Greece
                    return GetUVsForFlagPosition(1, 2);
                case 86: // HR - Croatia
                    return GetUVsForFlagPosition(1, 3);
                case 102: // IT - Italy
                    return GetUVsForFlagPosition(1, 4);
                case 108: // LI - Liechtenstein
                    return GetUVsForFlagPosition(1, 5);
                case 109: // LT - Lithuania
                    return GetUVsForFlagPosition(1, 6);
                case 111: // LU - Luxembourg
                    return GetUVsForFlagPosition(1, 7);
                case 118: // MK - Macedonia
                    return GetUVsForFlagPosition(2, 0);
                case 143: // NO - Norway
                    return GetUVsForFlagPosition(2, 1);
                case 165: // PL - Poland
                    return GetUVsForFlagPosition(2, 2);
                case 172: // PT - Portugal
                    return GetUVsForFlagPosition(2, 3);
                case 174: // RO - Romania
                    return GetUVsForFlagPosition(2, 4);
                case 176: // RS - Serbia
                    return GetUVsForFlagPosition(2, 5);
                case 177: // RU - Russia
                    return GetUVsForFlagPosition(2, 6);
                case 181: // SE - Sweden
                    return GetUVsForFlagPosition(2, 7);
                case 197: // TR - Turkey
                    return GetUVsForFlagPosition(3, 0);
                case 206: // UK - United Kingdom
                    return GetUVsForFlagPosition(3, 1);
                case 212: // VA - Vatican City State
                    return GetUVsForFlagPosition(3, 2);
                case 225: // XA - Catalonia
                    return GetUVsForFlagPosition(3, 3);
                case 233: // XE - England
                    return GetUVsForFlagPosition(3, 4);
                case 245: // XS - Scotland
                    return GetUVsForFlagPosition(3, 5);
                case 246: // XU - United Nations
                    return GetUVsForFlagPosition(3, 6);
                case 247: // XW - Wales
                    return GetUVsForFlagPosition(3, 7);
                // Any code not listed, negatives included, gets row 3, column 5, the cell code 245
                // also uses; the sprite switch falls back to the same cell.
                default:
                    return GetUVsForFlagPosition(3, 5);
            }
        }

        /// <summary>
        /// Every case must name the same cell as GetFlagUVsForCountry, whose quads are these
        /// rectangles doubled and normalized.
        /// </summary>
        public static Sprite GetFlagSpriteForCountry(int country)
        {
            switch (country)
            {
                case 0: // MT - Malta
                    // Malta's cell is at the texture's top-left corner, outside the grid that
                    // starts at y 104.
                    return Sprite.CreateScaled(0, 0, 62, 38);
                case 11: // AT - Austria
                    return GetSpriteForFlagPosition(0, 0);
                case 14: // BE - Belgium
                    return GetSpriteForFlagPosition(0, 1);
                case 15: // BG - Bulgaria
                    return GetSpriteForFlagPosition(0, 2);
                case 21: // CH - Switzerland
                    return GetSpriteForFlagPosition(0, 3);
                case 40: // DE - Germany
                    return GetSpriteForFlagPosition(0, 4);
                case 46: // DK - Denmark
                    return GetSpriteForFlagPosition(0, 5);
                case 56: // ES - Spain
                    return GetSpriteForFlagPosition(0, 6);
                case 60: // FI - Finland
                    return GetSpriteForFlagPosition(0, 7);
                case 61: // FO - Faroe Islands
                    return GetSpriteForFlagPosition(1, 0);
                case 76: // GI - Gibraltar
                    return GetSpriteForFlagPosition(1, 1);
                case 83: // GR - Greece
                    return GetSpriteForFlagPosition(1, 2);
                case 86: // HR - Croatia
                    return GetSpriteForFlagPosition(1, 3);
                case 102: // IT - Italy
                    return GetSpriteForFlagPosition(1, 4);
                case 108: // LI - Liechtenstein
                    return GetSpriteForFlagPosition(1, 5);
                case 109: // LT - Lithuania
                    return GetSpriteForFlagPosition(1, 6);
                case 111: // LU - Luxembourg
                    return GetSpriteForFlagPosition(1, 7);
                case 118: // MK - Macedonia
                    return GetSpriteForFlagPosition(2, 0);
                case 143: // NO - Norway
                    return GetSpriteForFlagPosition(2, 1);
                case 165: // PL - Poland
                    return GetSpriteForFlagPosition(2, 2);
                case 172: // PT - Portugal
                    return GetSpriteForFlagPosition(2, 3);
                case 174: // RO - Romania
                    return GetSpriteForFlagPosition(2, 4);
                case 176: // RS - Serbia
                    return GetSpriteForFlagPosition(2, 5);
                case 177: // RU - Russia
                    return GetSpriteForFlagPosition(2, 6);
                case 181: // SE - Sweden
                    return GetSpriteForFlagPosition(2, 7);
                case 197: // TR - Turkey
                    return GetSpriteForFlagPosition(3, 0);
                case 206: // UK - United Kingdom
                    return GetSpriteForFlagPosition(3, 1);
                case 212: // VA - Vatican City State
                    return GetSpriteForFlagPosition(3, 2);
                case 225: // XA - Catalonia
                    return GetSpriteForFlagPosition(3, 3);
                case 233: // XE - England
                    return GetSpriteForFlagPosition(3, 4);
                case 245: // XS - Scotland
                    return GetSpriteForFlagPosition(3, 5);
                case 246: // XU - United Nations
                    return GetSpriteForFlagPosition(3, 6);
                case 247: // XW - Wales
                    return GetSpriteForFlagPosition(3, 7);
                default:
                    // Uses the same fallback cell as the UV default, so an unknown code still gets
                    // a sprite and UVs that show one and the same flag.
                    return GetSpriteForFlagPosition(3, 5);
            }
        }

        private static Sprite GetSpriteForFlagPosition(int row, int col)
        {
            // Cells are 62 by 38 with no gaps; for example, row 3, column 7 starts at x 434, y 218
            // and ends at x 496, y 256.
            return Sprite.CreateScaled(col * 62, 104 + row * 38, 62, 38);
        }

        private static Vector2[] GetUVsForFlagPosition(int row, int col)
        {
            // Works in doubled pixels: 124 and 76 are twice the sprite cell's 62 and 38, and 208
            // is twice the grid's y origin of 104.
            var left = col * 124;
            var top = 208 + row * 76;
            var right = left + 124;
            var bottom = top + 76;
            // U divides by 1024, and V is flipped with 512 - y because pixel y grows downward
            // while V grows upward. As a result, NormalizedTop holds the smaller V, taken from the
            // cell's lower pixel edge.
            var NormalizedLeft = left * (1.0f / 1024);
            var NormalizedTop = (512 - bottom) * (1.0f / 512);
            var NormalizedRight = right * (1.0f / 1024);
            var NormalizedBottom = (512 - top) * (1.0f / 512);
            // The vertex order is lower-V left, lower-V right, upper-V left, upper-V right, the
            // same order used by the Malta case and the star arrays.
            return new[] 
            {
                new Vector2(NormalizedLeft, NormalizedTop),
                new Vector2(NormalizedRight, NormalizedTop),
                new Vector2(NormalizedLeft, NormalizedBottom),
                new Vector2(NormalizedRight, NormalizedBottom)
            };
        }
    }
}
