/*
 * Supplies green and red digit sprites 0 to 9, a cross in each colour, and two lookups that turn
 * an int into the matching digit sprite. Each property calls Sprite.CreateScaled with fixed
 * numbers on every read, and the lookups only dispatch to those properties. Every red entry
 * repeats its green twin's first, third and fourth values and adds 24 to the second, so the two
 * colour sets stay aligned; a change to one set needs the same change in the other.
 */
using Dalvitro.Unity.Ui.Orthographic;

namespace Dalvitro.Unity.TTT.Atlases {
    public static class GlassTableAtlas {

        /// <summary>
        /// Maps 1 to 9 onto Green_1 to Green_9 and sends every other int to Green_0, including 0,
        /// negatives and values of 10 or more. For example, GetGreenDigit(12) returns Green_0, so a
        /// multi-digit number must be split into single digits before the call.
        /// </summary>
        public static Sprite GetGreenDigit(int id) {
            switch (id) {
            case 1:
                return Green_1;
            case 2:
                return Green_2;
            case 3:
                return Green_3;
            case 4:
                return Green_4;
            case 5:
                return Green_5;
            case 6:
                return Green_6;
            case 7:
                return Green_7;
            case 8:
                return Green_8;
            case 9:
                return Green_9;
            // Out-of-range ids are not rejected; they silently display as zero.
            default:
                return Green_0;
            }
        }

        /// <summary>
        /// Same mapping as GetGreenDigit but returning the red set; for example, GetRedDigit(-3)
        /// gives Red_0.
        /// </summary>
        public static Sprite GetRedDigit(int id) {
            switch (id) {
            case 1:
                return Red_1;
            case 2:
                return Red_2;
            case 3:
                return Red_3;
            case 4:
                return Red_4;
            case 5:
                return Red_5;
            case 6:
                return Red_6;
            case 7:
                return Red_7;
            case 8:
                return Red_8;
            case 9:
                return Red_9;
            default:
                return Red_0;
            }
        }

        /// <summary>
        /// Each green digit's first value is the previous digit's first value plus its third value
        /// plus 2: 0+24+2=26 for Green_1, then 26+12+2=40 for Green_2.
        /// </summary>
        public static Sprite Green_0 {
            get { return Sprite.CreateScaled(0f, 0f, 24f, 22f); }
        }

        public static Sprite Green_1 {
            get { return Sprite.CreateScaled(26f, 0f, 12f, 22f); }
        }

        public static Sprite Green_2 {
            get { return Sprite.CreateScaled(40f, 0f, 24f, 22f); }
        }

        public static Sprite Green_3 {
            get { return Sprite.CreateScaled(66f, 0f, 23f, 22f); }
        }

        public static Sprite Green_4 {
            get { return Sprite.CreateScaled(91f, 0f, 24f, 22f); }
        }

        public static Sprite Green_5 {
            // Green_5 to Green_9 restart at first value 0 with second value 48 and follow the same
            // rule, for example 0+23+2=25 for Green_6.
            get { return Sprite.CreateScaled(0f, 48f, 23f, 22f); }
        }

        public static Sprite Green_6 {
            get { return Sprite.CreateScaled(25f, 48f, 24f, 22f); }
        }

        public static Sprite Green_7 {
            get { return Sprite.CreateScaled(51f, 48f, 24f, 22f); }
        }

        public static Sprite Green_8 {
            get { return Sprite.CreateScaled(77f, 48f, 24f, 22f); }
        }

        public static Sprite Green_9 {
            get { return Sprite.CreateScaled(103f, 48f, 23f, 22f); }
        }
    
        /// <summary>
        /// The first value 19 is Red_cross's first value 0 plus the shared third value 17 plus 2.
        /// </summary>
        public static Sprite Green_cross {
            get {
                return Sprite.CreateScaled(19f, 96f, 17f, 17f);
            }
        }
    
        public static Sprite Red_0 {
            get {
                return Sprite.CreateScaled(0f, 24f, 24f, 22f);
            }
        }
    
        public static Sprite Red_1 {
            get {
                return Sprite.CreateScaled(26f, 24f, 12f, 22f);
            }
        }
    
        public static Sprite Red_2 {
            get {
                return Sprite.CreateScaled(40f, 24f, 24f, 22f);
            }
        }
    
        public static Sprite Red_3 {
            get {
                return Sprite.CreateScaled(66f, 24f, 23f, 22f);
            }
        }
    
        public static Sprite Red_4 {
            get {
                return Sprite.CreateScaled(91f, 24f, 24f, 22f);
            }
        }
    
        public static Sprite Red_5 {
            get {
                return Sprite.CreateScaled(0f, 72f, 23f, 22f);
            }
        }
    
        public static Sprite Red_6 {
            get {
                return Sprite.CreateScaled(25f, 72f, 24f, 22f);
            }
        }
    
        public static Sprite Red_7 {
            get {
                return Sprite.CreateScaled(51f, 72f, 24f, 22f);
            }
        }
    
        public static Sprite Red_8 {
            get {
                return Sprite.CreateScaled(77f, 72f, 24f, 22f);
            }
        }
    
        public static Sprite Red_9 {
            get {
                return Sprite.CreateScaled(103f, 72f, 23f, 22f);
            }
        }
    
        public static Sprite Red_cross {
            get {
                return Sprite.CreateScaled(0f, 96f, 17f, 17f);
            }
        }
    }
}
