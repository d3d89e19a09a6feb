/*
 * Supplies the two large match type tiles, Versus at x 0 and Minis at x 354 on one sheet, each
 * rebuilt by Sprite.CreateScaled on every read.
 */
using Dalvitro.Unity.Ui.Orthographic;
using sx = Dalvitro.Unity.SX;
using sy = Dalvitro.Unity.SY;

namespace Dalvitro.Unity.TTT.UI.Atlases
{
    public static class MatchTypeSelectionAtlas
    {
        public static Sprite Minis { get { return Sprite.CreateScaled((sx)354f, (sy)0f, (sx)359f, (sy)353f, false); } }
        public static Sprite Versus { get { return Sprite.CreateScaled((sx)0f, (sy)0f, (sx)352f, (sy)353f, false); } }
    }
}
