/*
 * Exposes one 189 by 166 Restore rectangle at the texture's origin as a sprite.
 */
using Dalvitro.Unity.Ui.Orthographic;

namespace Dalvitro.Unity.TTT.Atlases
{
    public static class RestorePurchases
    {
        public static Sprite Restore { get { return Sprite.CreateScaled(0, 0, 189, 166); } }
    }
}
