/*
 * Names the Boost and Picture rectangles of one texture; Boost starts at y 362, two pixels below
 * the 360-pixel-tall Picture.
 */
using Dalvitro.Unity.Ui.Orthographic;

namespace Dalvitro.Unity.TTT.Atlases
{

    public static class RandomBoostGiveawayAtlas
    {
        public static Sprite Boost { get { return Sprite.CreateScaled(0, 362, 83, 114); } }
        public static Sprite Picture { get { return Sprite.CreateScaled(0, 0, 216, 360); } }
    }

}
