/*
 * Supplies the lobby's two large mode tiles and a forum link image from one sheet, each rebuilt on
 * every read.
 */
using Dalvitro.Unity.Ui.Orthographic;
using sx = Dalvitro.Unity.SX;
using sy = Dalvitro.Unity.SY;

namespace Dalvitro.Unity.TTT.UI.Atlases
{
  public static class LobbyItemsAtlas
  {
    /// <summary>
    /// Forumlink sits under Local at y 353, right where the 353-high tiles end.
    /// </summary>
    public static Sprite Forumlink { get { return Sprite.CreateScaled((sx)0f, (sy)353f, (sx)128f, (sy)80f, false); } }
    public static Sprite Local { get { return Sprite.CreateScaled((sx)0f, (sy)0f, (sx)355f, (sy)353f, false); } }
    public static Sprite Online { get { return Sprite.CreateScaled((sx)355f, (sy)0f, (sx)355f, (sy)353f, false); } }
  }
}
