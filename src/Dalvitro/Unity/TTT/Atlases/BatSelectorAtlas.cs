/*
 * Each static property calls Sprite.CreateScaled with fixed numbers on every read, so the class
 * stores no sprite and a caller that wants one instance must keep its own reference.
 */
using Dalvitro.Unity.Ui.Orthographic;

namespace Dalvitro.Unity.TTT.Atlases {
    public static class BatSelectorAtlas { 
        public static Sprite EmptyStar {
            get {
                // Every argument is zero here, unlike every other entry in this class.
                return Sprite.CreateScaled(0f, 0f, 0f, 0f);
            }
        }
    
        public static Sprite Close {
            get {
                return Sprite.CreateScaled(275f, 0f, 66f, 68f);
            }
        }
    
        /// <summary>
        /// FullStar and HalfStar differ only in the first value, 126 and 148, where 148 is 126 plus
        /// the shared third value 22.
        /// </summary>
        public static Sprite FullStar {
            get {
                return Sprite.CreateScaled(126f, 100f, 22f, 22f);
            }
        }
    
        public static Sprite HalfStar {
            get {
                return Sprite.CreateScaled(148f, 100f, 22f, 22f);
            }
        }
    
        public static Sprite ItemLockedIcon {
            get {
                return Sprite.CreateScaled(0f, 0f, 126f, 126f);
            }
        }
    
        public static Sprite Stars {
            get {
                return Sprite.CreateScaled(126f, 0f, 148f, 100f);
            }
        }
    }
}
