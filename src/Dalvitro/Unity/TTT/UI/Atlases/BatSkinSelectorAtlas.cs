/*
 * Maps bat skin ids to rectangles on one sprite sheet and also exposes the selector's other
 * pieces, such as arrows, circles, a lock icon and prestige badges. Every property is a getter
 * that calls Sprite.CreateScaled again on each read, passing a fixed x, y, width, height quartet
 * cast through the sx and sy aliases, so the class keeps no state and needs no setup. GetSkinById
 * is the numeric entry point: it routes an id through a switch to the matching Skin property and
 * falls back to the first skin.
 */
using Dalvitro.Unity.Ui.Orthographic;
using sx = Dalvitro.Unity.SX;
using sy = Dalvitro.Unity.SY;

namespace Dalvitro.Unity.TTT.UI.Atlases
{
    /// <summary>
    /// Nothing is cached here, so a caller that keeps the returned Sprite avoids a repeat
    /// CreateScaled call on the next read.
    /// </summary>
    public static class BatSkinSelectorAtlas
    {
        /// <summary>
        /// Returns the skin sprite for id, valid for 0 to 37 inclusive (38 skins). Skins are laid
        /// out seven per row in 73-unit steps, so id n sits at column n % 7 and row n / 7: id 9
        /// gives column 2, row 1, which is Skin09 at (146, 73); id 37 gives column 2, row 5, which
        /// is Skin37 at (146, 365).
        /// </summary>
        public static Sprite GetSkinById(int id)
        {
            // Each case forwards to the property with the same number, so adding a skin needs both
            // a new property and a new case here.
            switch (id)
            {
                case 0: return Skin00;
                case 1: return Skin01;
                case 2: return Skin02;
                case 3: return Skin03;
                case 4: return Skin04;
                case 5: return Skin05;
                case 6: return Skin06;
                case 7: return Skin07;
                case 8: return Skin08;
                case 9: return Skin09;
                case 10: return Skin10;
                case 11: return Skin11;
                case 12: return Skin12;
                case 13: return Skin13;
                case 14: return Skin14;
                case 15: return Skin15;
                case 16: return Skin16;
                case 17: return Skin17;
                case 18: return Skin18;
                case 19: return Skin19;
                case 20: return Skin20;
                case 21: return Skin21;
                case 22: return Skin22;
                case 23: return Skin23;
                case 24: return Skin24;
                case 25: return Skin25;
                case 26: return Skin26;
                case 27: return Skin27;
                case 28: return Skin28;
                case 29: return Skin29;
                case 30: return Skin30;
                case 31: return Skin31;
                case 32: return Skin32;
                case 33: return Skin33;
                case 34: return Skin34;
                case 35: return Skin35;
                case 36: return Skin36;
                case 37: return Skin37;
            
                // Any id outside 0 to 37, including negatives, yields Skin00 rather than throwing,
                // so an unknown id shows the first skin.
                default: return Skin00;
            }
        }


        /// <summary>
        /// The non-skin sprites share this sheet below and to the right of the skin grid;
        /// CircleDots and CircleWhite sit side by side at y 433 with the same 80 by 79 size, and
        /// the two arrows sit just above them at y 368 and 369.
        /// </summary>
        public static Sprite CircleDots { get { return Sprite.CreateScaled((sx)350f, (sy)433f, (sx)80f, (sy)79f, false); } }
        public static Sprite CircleWhite { get { return Sprite.CreateScaled((sx)432f, (sy)433f, (sx)80f, (sy)79f, false); } }
        public static Sprite LeftArrow { get { return Sprite.CreateScaled((sx)439f, (sy)368f, (sx)73f, (sy)63f, false); } }
        /// <summary>
        /// LockedIcon starts at y 511, under the last skin row, which ends at 365 + 71 = 436.
        /// </summary>
        public static Sprite LockedIcon { get { return Sprite.CreateScaled((sx)0f, (sy)511f, (sx)124f, (sy)125f, false); } }
        /// <summary>
        /// LuckyDip (403, 514) and PrestigeBadgeWatermark (292, 514) share one row and the same 109
        /// by 110 size.
        /// </summary>
        public static Sprite LuckyDip { get { return Sprite.CreateScaled((sx)403f, (sy)514f, (sx)109f, (sy)110f, false); } }
        public static Sprite Prestige { get { return Sprite.CreateScaled((sx)236f, (sy)442f, (sx)112f, (sy)70f, false); } }
        public static Sprite PrestigeBadge { get { return Sprite.CreateScaled((sx)126f, (sy)511f, (sx)89f, (sy)56f, false); } }
        public static Sprite PrestigeBadgeWatermark { get { return Sprite.CreateScaled((sx)292f, (sy)514f, (sx)109f, (sy)110f, false); } }
        public static Sprite RightArrow { get { return Sprite.CreateScaled((sx)364f, (sy)369f, (sx)73f, (sy)62f, false); } }
        /// <summary>
        /// Every skin rectangle is 71 by 71 with a 2-unit gap, so x steps 0, 73, 146 up to 438
        /// across a row of seven, and y steps by 73 per row.
        /// </summary>
        public static Sprite Skin00 { get { return Sprite.CreateScaled((sx)0f, (sy)0f, (sx)71f, (sy)71f, false); } }
        public static Sprite Skin01 { get { return Sprite.CreateScaled((sx)73f, (sy)0f, (sx)71f, (sy)71f, false); } }
        public static Sprite Skin02 { get { return Sprite.CreateScaled((sx)146f, (sy)0f, (sx)71f, (sy)71f, false); } }
        public static Sprite Skin03 { get { return Sprite.CreateScaled((sx)219f, (sy)0f, (sx)71f, (sy)71f, false); } }
        public static Sprite Skin04 { get { return Sprite.CreateScaled((sx)292f, (sy)0f, (sx)71f, (sy)71f, false); } }
        public static Sprite Skin05 { get { return Sprite.CreateScaled((sx)365f, (sy)0f, (sx)71f, (sy)71f, false); } }
        public static Sprite Skin06 { get { return Sprite.CreateScaled((sx)438f, (sy)0f, (sx)71f, (sy)71f, false); } }
        /// <summary>
        /// Skin07 wraps to the second row: x resets to 0 and y becomes 73.
        /// </summary>
        public static Sprite Skin07 { get { return Sprite.CreateScaled((sx)0f, (sy)73f, (sx)71f, (sy)71f, false); } }
        public static Sprite Skin08 { get { return Sprite.CreateScaled((sx)73f, (sy)73f, (sx)71f, (sy)71f, false); } }
        public static Sprite Skin09 { get { return Sprite.CreateScaled((sx)146f, (sy)73f, (sx)71f, (sy)71f, false); } }
        public static Sprite Skin10 { get { return Sprite.CreateScaled((sx)219f, (sy)73f, (sx)71f, (sy)71f, false); } }
        public static Sprite Skin11 { get { return Sprite.CreateScaled((sx)292f, (sy)73f, (sx)71f, (sy)71f, false); } }
        public static Sprite Skin12 { get { return Sprite.CreateScaled((sx)365f, (sy)73f, (sx)71f, (sy)71f, false); } }
        public static Sprite Skin13 { get { return Sprite.CreateScaled((sx)438f, (sy)73f, (sx)71f, (sy)71f, false); } }
        public static Sprite Skin14 { get { return Sprite.CreateScaled((sx)0f, (sy)146f, (sx)71f, (sy)71f, false); } }
        public static Sprite Skin15 { get { return Sprite.CreateScaled((sx)73f, (sy)146f, (sx)71f, (sy)71f, false); } }
        public static Sprite Skin16 { get { return Sprite.CreateScaled((sx)146f, (sy)146f, (sx)71f, (sy)71f, false); } }
        public static Sprite Skin17 { get { return Sprite.CreateScaled((sx)219f, (sy)146f, (sx)71f, (sy)71f, false); } }
        public static Sprite Skin18 { get { return Sprite.CreateScaled((sx)292f, (sy)146f, (sx)71f, (sy)71f, false); } }
        public static Sprite Skin19 { get { return Sprite.CreateScaled((sx)365f, (sy)146f, (sx)71f, (sy)71f, false); } }
        public static Sprite Skin20 { get { return Sprite.CreateScaled((sx)438f, (sy)146f, (sx)71f, (sy)71f, false); } }
        public static Sprite Skin21 { get { return Sprite.CreateScaled((sx)0f, (sy)219f, (sx)71f, (sy)71f, false); } }
        public static Sprite Skin22 { get { return Sprite.CreateScaled((sx)73f, (sy)219f, (sx)71f, (sy)71f, false); } }
        public static Sprite Skin23 { get { return Sprite.CreateScaled((sx)146f, (sy)219f, (sx)71f, (sy)71f, false); } }
        public static Sprite Skin24 { get { return Sprite.CreateScaled((sx)219f, (sy)219f, (sx)71f, (sy)71f, false); } }
        public static Sprite Skin25 { get { return Sprite.CreateScaled((sx)292f, (sy)219f, (sx)71f, (sy)71f, false); } }
        public static Sprite Skin26 { get { return Sprite.CreateScaled((sx)365f, (sy)219f, (sx)71f, (sy)71f, false); } }
        public static Sprite Skin27 { get { return Sprite.CreateScaled((sx)438f, (sy)219f, (sx)71f, (sy)71f, false); } }
        public static Sprite Skin28 { get { return Sprite.CreateScaled((sx)0f, (sy)292f, (sx)71f, (sy)71f, false); } }
        public static Sprite Skin29 { get { return Sprite.CreateScaled((sx)73f, (sy)292f, (sx)71f, (sy)71f, false); } }
        public static Sprite Skin30 { get { return Sprite.CreateScaled((sx)146f, (sy)292f, (sx)71f, (sy)71f, false); } }
        public static Sprite Skin31 { get { return Sprite.CreateScaled((sx)219f, (sy)292f, (sx)71f, (sy)71f, false); } }
        public static Sprite Skin32 { get { return Sprite.CreateScaled((sx)292f, (sy)292f, (sx)71f, (sy)71f, false); } }
        public static Sprite Skin33 { get { return Sprite.CreateScaled((sx)365f, (sy)292f, (sx)71f, (sy)71f, false); } }
        public static Sprite Skin34 { get { return Sprite.CreateScaled((sx)438f, (sy)292f, (sx)71f, (sy)71f, false); } }
        /// <summary>
        /// The last row holds only Skin35 to Skin37 at y 365, filling columns 0 to 2; ids beyond 37
        /// have no rectangle and fall to the default in GetSkinById.
        /// </summary>
        public static Sprite Skin35 { get { return Sprite.CreateScaled((sx)0f, (sy)365f, (sx)71f, (sy)71f, false); } }
        public static Sprite Skin36 { get { return Sprite.CreateScaled((sx)73f, (sy)365f, (sx)71f, (sy)71f, false); } }
        public static Sprite Skin37 { get { return Sprite.CreateScaled((sx)146f, (sy)365f, (sx)71f, (sy)71f, false); } }
    }
}
