/*
 * Exposes one sprite, Icon, rebuilt by Sprite.CreateScaled with fixed numbers on each read.
 */
using Dalvitro.Unity.Ui.Orthographic;

namespace Dalvitro.Unity.TTT.Atlases {
    public static class GameCircleAtlas { 
        public static Sprite Icon {
            get {
                return Sprite.CreateScaled(0f, 0f, 96f, 104f);
            }
        }
    }
}
