/*
 * Each static property calls Sprite.CreateScaled on every read, here with a fifth boolean argument
 * that is false for every entry except DoubleRings. The four Image entries share 132 and 132 as
 * last values, on a grid of first values 290 and 424 (290+132+2) and second values 0 and 134
 * (0+132+2).
 */
using Dalvitro.Unity.Ui.Orthographic;

namespace Dalvitro.Unity.TTT.UI.Atlases {
    public static class LessonsAtlas { 
        public static Sprite Circleoutline {
            get {
                return Sprite.CreateScaled(558f, 0f, 151f, 153f, false);
            }
        }
    
        /// <summary>
        /// This is the only entry passing true as the fifth argument; what that changes is decided
        /// inside Sprite.CreateScaled.
        /// </summary>
        public static Sprite DoubleRings {
            get {
                return Sprite.CreateScaled(290f, 268f, 56f, 70f, true);
            }
        }
    
        /// <summary>
        /// The second value 155 is Circleoutline's fourth value 153 plus 2.
        /// </summary>
        public static Sprite Finger {
            get {
                return Sprite.CreateScaled(558f, 155f, 83f, 126f, false);
            }
        }
    
        public static Sprite FingerHold {
            get {
                return Sprite.CreateScaled(348f, 268f, 34f, 36f, false);
            }
        }
    
        public static Sprite Imageadvserve {
            get {
                return Sprite.CreateScaled(290f, 134f, 132f, 132f, false);
            }
        }
    
        public static Sprite Imagereturns {
            get {
                return Sprite.CreateScaled(290f, 0f, 132f, 132f, false);
            }
        }
    
        public static Sprite Imageserve {
            get {
                return Sprite.CreateScaled(424f, 134f, 132f, 132f, false);
            }
        }
    
        public static Sprite Imagespin {
            get {
                return Sprite.CreateScaled(424f, 0f, 132f, 132f, false);
            }
        }
    
        public static Sprite Picture {
            get {
                return Sprite.CreateScaled(0f, 0f, 288f, 395f, false);
            }
        }
    
        public static Sprite SingleRing {
            get {
                return Sprite.CreateScaled(290f, 340f, 44f, 32f, false);
            }
        }
    }

}
