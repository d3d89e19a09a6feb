/*
 * Exposes one sprite, Flag, rebuilt by Sprite.CreateScaled with fixed numbers on each read.
 */
using Dalvitro.Unity.Ui.Orthographic;

namespace Dalvitro.Unity.TTT.Atlases {
    public static class FlagAtlas { 
        public static Sprite Flag {
            get {
                return Sprite.CreateScaled(1f, 1f, 127f, 77f);
            }
        }
    }
}
