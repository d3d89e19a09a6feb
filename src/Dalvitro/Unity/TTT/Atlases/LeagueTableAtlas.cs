/*
 * Each static property calls Sprite.CreateScaled with fixed numbers on every read. The entries
 * fall into end and stretch pairs, three row pieces, a set of Lines pieces and Stripes. The Lines
 * pieces use 32 and 32, 4 and 32, or 32 and 4 as their last two values, and numbered variants such
 * as LinesN1 and LinesN2 differ only in their first two values.
 */
using Dalvitro.Unity.Ui.Orthographic;

namespace Dalvitro.Unity.TTT.Atlases {
    public static class LeagueTableAtlas { 
        public static Sprite ClearPanel {
            get {
                return Sprite.CreateScaled(193f, 0f, 60f, 104f);
            }
        }
    
        /// <summary>
        /// Its first value plus third value, 245+4=249, stays within ClearPanel's range of 193 to
        /// 193+60=253, and it keeps the same second and fourth values.
        /// </summary>
        public static Sprite ClearPanelStretch {
            get {
                return Sprite.CreateScaled(245f, 0f, 4f, 104f);
            }
        }
    
        public static Sprite HighlighterEnd {
            get {
                return Sprite.CreateScaled(0f, 0f, 38f, 60f);
            }
        }
    
        /// <summary>
        /// Its first value plus third value, 32+6=38, matches HighlighterEnd's third value; both
        /// start at second value 0 with fourth value 60.
        /// </summary>
        public static Sprite HighlighterStretch {
            get {
                return Sprite.CreateScaled(32f, 0f, 6f, 60f);
            }
        }
    
        public static Sprite LinesC {
            get {
                return Sprite.CreateScaled(82f, 42f, 32f, 32f);
            }
        }
    
        public static Sprite LinesE {
            get {
                return Sprite.CreateScaled(104f, 32f, 32f, 4f);
            }
        }
    
        public static Sprite LinesN1 {
            get {
                return Sprite.CreateScaled(100f, 0f, 4f, 32f);
            }
        }
    
        public static Sprite LinesN2 {
            get {
                return Sprite.CreateScaled(36f, 60f, 4f, 32f);
            }
        }
    
        /// <summary>
        /// LinesNe's first value 104 is LinesN1's 100 plus LinesN1's third value 4.
        /// </summary>
        public static Sprite LinesNe {
            get {
                return Sprite.CreateScaled(104f, 0f, 32f, 32f);
            }
        }
    
        public static Sprite LinesNw1 {
            get {
                return Sprite.CreateScaled(68f, 0f, 32f, 32f);
            }
        }
    
        public static Sprite LinesNw2 {
            get {
                return Sprite.CreateScaled(0f, 60f, 32f, 32f);
            }
        }
    
        public static Sprite LinesS {
            get {
                return Sprite.CreateScaled(32f, 84f, 4f, 32f);
            }
        }
    
        public static Sprite LinesSe1 {
            get {
                return Sprite.CreateScaled(104f, 84f, 32f, 32f);
            }
        }
    
        public static Sprite LinesSe2 {
            get {
                return Sprite.CreateScaled(50f, 42f, 32f, 32f);
            }
        }
    
        public static Sprite LinesSw {
            get {
                return Sprite.CreateScaled(0f, 84f, 32f, 32f);
            }
        }
    
        public static Sprite LinesW1 {
            get {
                return Sprite.CreateScaled(68f, 32f, 32f, 4f);
            }
        }
    
        public static Sprite LinesW2 {
            get {
                return Sprite.CreateScaled(0f, 94f, 32f, 4f);
            }
        }
    
        /// <summary>
        /// RowLeftDark, RowStretchDark and RowRightDark share second value 82 and fourth value 32,
        /// and each first value is the previous first value plus its third value: 143+12=155, then
        /// 155+12=167.
        /// </summary>
        public static Sprite RowLeftDark {
            get {
                return Sprite.CreateScaled(143f, 82f, 12f, 32f);
            }
        }
    
        public static Sprite RowRightDark {
            get {
                return Sprite.CreateScaled(167f, 82f, 22f, 32f);
            }
        }
    
        public static Sprite RowStretchDark {
            get {
                return Sprite.CreateScaled(155f, 82f, 12f, 32f);
            }
        }
    
        public static Sprite Stripes {
            get {
                return Sprite.CreateScaled(138f, 0f, 54f, 80f);
            }
        }
    }
}
