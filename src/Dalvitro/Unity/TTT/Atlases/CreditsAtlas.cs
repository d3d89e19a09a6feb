/*
 * Five sprites are rebuilt on each read. Website, Twitter, Facebook and Email share 459, 103 and
 * 103, and their first values step by 105 (103 plus 2) from 0 to 315. Picture's fourth value 456
 * plus 3 gives that shared 459.
 */
using Dalvitro.Unity.Ui.Orthographic;

namespace Dalvitro.Unity.TTT.Atlases {
    public static class CreditsAtlas { 
        public static Sprite Email {
            get {
                return Sprite.CreateScaled(315f, 459f, 103f, 103f);
            }
        }
    
        public static Sprite Facebook {
            get {
                return Sprite.CreateScaled(210f, 459f, 103f, 103f);
            }
        }
    
        public static Sprite Picture {
            get {
                return Sprite.CreateScaled(0f, 0f, 412f, 456f);
            }
        }
    
        public static Sprite Twitter {
            get {
                return Sprite.CreateScaled(105f, 459f, 103f, 103f);
            }
        }
    
        public static Sprite Website {
            get {
                return Sprite.CreateScaled(0f, 459f, 103f, 103f);
            }
        }
    }
}
