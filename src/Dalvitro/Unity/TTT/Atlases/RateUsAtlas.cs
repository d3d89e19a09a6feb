/*
 * Names the Picture and Star rectangles of one texture; Star starts at y 362, exactly where the
 * 362-pixel-tall Picture ends.
 */
using Dalvitro.Unity.Ui.Orthographic;

namespace Dalvitro.Unity.TTT.Atlases
{

    public static class RateUsAtlas
    {
        public static Sprite Picture { get { return Sprite.CreateScaled(0, 0, 216, 362); } }
        public static Sprite Star { get { return Sprite.CreateScaled(0, 362, 27, 24); } }
    }

}
