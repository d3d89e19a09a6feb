/*
 * Names five fixed rectangles of one texture as sprites built on each read: BatSelector, Vs and
 * three star states, all of which share one 40 by 36 size.
 */
using Dalvitro.Unity.Ui.Orthographic;

namespace Dalvitro.Unity.TTT.Atlases
{
    public static class PauseScreenEventDetailsAtlas
    {
        public static Sprite BatSelector { get { return Sprite.CreateScaled(96, 0, 90, 82); } }
        public static Sprite EmptyStar { get { return Sprite.CreateScaled(96, 84, 40, 36); } }
        public static Sprite FullStar { get { return Sprite.CreateScaled(0, 92, 40, 36); } }
        public static Sprite HalfStar { get { return Sprite.CreateScaled(42, 92, 40, 36); } }
        public static Sprite Vs { get { return Sprite.CreateScaled(0, 0, 94, 90); } }
    }
}
