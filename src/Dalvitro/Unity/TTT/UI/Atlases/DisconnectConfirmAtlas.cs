/*
 * Provides the icon and picture for a disconnect confirmation view, each rebuilt by
 * Sprite.CreateScaled on every read; the rectangles match those in ForfeitConfirmAtlas.
 */
using Dalvitro.Unity.Ui.Orthographic;
using sx = Dalvitro.Unity.SX;
using sy = Dalvitro.Unity.SY;

namespace Dalvitro.Unity.TTT.UI.Atlases
{
    public static class DisconnectConfirmAtlas
    {
        public static Sprite Icon { get { return Sprite.CreateScaled((sx)307f, (sy)0f, (sx)119f, (sy)119f, false); } }
        public static Sprite Picture { get { return Sprite.CreateScaled((sx)0f, (sy)0f, (sx)305f, (sy)457f, false); } }
    }
}
