/*
 * Three sprites whose arguments differ only in the first value, which steps by the shared third
 * value 48: Bronze 0, Silver 48, Gold 96, not in declaration order.
 */
using Dalvitro.Unity.Ui.Orthographic;

namespace Dalvitro.Unity.TTT.Atlases {
    public static class CareerProgressAtlas { 
        public static Sprite Bronze {
            get {
                return Sprite.CreateScaled(0f, 0f, 48f, 42f);
            }
        }
    
        public static Sprite Gold {
            get {
                return Sprite.CreateScaled(96f, 0f, 48f, 42f);
            }
        }
    
        public static Sprite Silver {
            get {
                return Sprite.CreateScaled(48f, 0f, 48f, 42f);
            }
        }
    }
}
