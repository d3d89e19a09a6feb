/*
 * Exposes two sticker sprites from one atlas, rebuilding each through Sprite.CreateScaled on every
 * property read instead of caching it.
 */
namespace Dalvitro.Unity.TTT.UI.Atlases
{
    using Ui.Orthographic;

    public static class ArcadeStickers
    {
        public static Sprite Circle
        {
            get { return Sprite.CreateScaled((SX) 0f, (SY) 0f, (SX) 162f, (SY) 164f); }
        }

        public static Sprite Diamond
        {
            get { return Sprite.CreateScaled((SX) 162f, (SY) 0f, (SX) 170f, (SY) 170f); }
        }
    }
}
