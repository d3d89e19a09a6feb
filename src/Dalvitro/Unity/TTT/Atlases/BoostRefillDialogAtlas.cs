/*
 * Exposes one sprite, Picture, rebuilt by Sprite.CreateScaled with fixed numbers on each read.
 */
using Dalvitro.Unity.Ui.Orthographic;

namespace Dalvitro.Unity.TTT.Atlases {
    public static class BoostRefillDialogAtlas { 
        public static Sprite Picture {
            get {
                return Sprite.CreateScaled(2f, 2f, 645f, 390f);
            }
        }
    }
}
