/*
 * Five sprites are each rebuilt by Sprite.CreateScaled on every read. Dialogue_20_dofpromo's
 * fourth value 392 plus 2 gives 394, the second value of New_game_ribbon and Promo_lanrimex.
 */
using Dalvitro.Unity.Ui.Orthographic;

namespace Dalvitro.Unity.TTT.Atlases {
    public static class DartsOfFuryAtlas { 
        public static Sprite Dialogue_20_dofpromo {
            get {
                return Sprite.CreateScaled(0f, 0f, 767f, 392f);
            }
        }
    
        public static Sprite Get_it_now_dof {
            get {
                return Sprite.CreateScaled(205f, 456f, 203f, 44f);
            }
        }
    
        /// <summary>
        /// Pairs with Get_it_now_dof: it has the same last three values, and its first value is 0
        /// where that one has 205, which is 203 plus 2.
        /// </summary>
        public static Sprite Get_it_now_dof_selected {
            get {
                return Sprite.CreateScaled(0f, 456f, 203f, 44f);
            }
        }
    
        public static Sprite New_game_ribbon {
            get {
                return Sprite.CreateScaled(0f, 394f, 313f, 60f);
            }
        }
    
        public static Sprite Promo_lanrimex {
            get {
                return Sprite.CreateScaled(315f, 394f, 191f, 48f);
            }
        }
    }
}
