/*
 * Supplies a circle, a glass table and a versus mark for mini game selection, each rebuilt by
 * Sprite.CreateScaled on every read.
 */
using Dalvitro.Unity.Ui.Orthographic;
using sx = Dalvitro.Unity.SX;
using sy = Dalvitro.Unity.SY;

namespace Dalvitro.Unity.TTT.UI.Atlases
{
    public static class MiniGameSelectAtlas
    {
        public static Sprite CircleWhite { get { return Sprite.CreateScaled((sx)0f, (sy)0f, (sx)160f, (sy)162f, false); } }
        public static Sprite GlassTable { get { return Sprite.CreateScaled((sx)162f, (sy)0f, (sx)136f, (sy)136f, false); } }
        /// <summary>
        /// Vs sits under GlassTable at y 138, two units below its 136-high bottom.
        /// </summary>
        public static Sprite Vs { get { return Sprite.CreateScaled((sx)162f, (sy)138f, (sx)50f, (sy)59f, false); } }
    }
}
