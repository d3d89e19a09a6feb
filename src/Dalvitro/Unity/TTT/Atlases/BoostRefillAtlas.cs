/*
 * Exposes one sprite, InfinityLarge, rebuilt by Sprite.CreateScaled with fixed numbers on each
 * read.
 */
using Dalvitro.Unity.Ui.Orthographic;

namespace Dalvitro.Unity.TTT.Atlases {
    public static class BoostRefillAtlas { 
        public static Sprite InfinityLarge {
            get {
                return Sprite.CreateScaled(176f, 0f, 87f, 44f);
            }
        }
    }
}
