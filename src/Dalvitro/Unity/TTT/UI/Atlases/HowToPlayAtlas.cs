/*
 * Supplies three small medal sprites for a how-to-play screen, each rebuilt by Sprite.CreateScaled
 * on every read.
 */
using Dalvitro.Unity.Ui.Orthographic;
using sx = Dalvitro.Unity.SX;
using sy = Dalvitro.Unity.SY;

namespace Dalvitro.Unity.TTT.UI.Atlases
{
  public static class HowToPlayAtlas
  {
    public static Sprite Bronzesml { get { return Sprite.CreateScaled((sx)0f, (sy)88f, (sx)48f, (sy)42f, false); } }
    /// <summary>
    /// The three 48 by 42 medals stack in one column at y 0, 44 and 88 in gold, silver, bronze
    /// order, not in declaration order.
    /// </summary>
    public static Sprite Goldsml { get { return Sprite.CreateScaled((sx)0f, (sy)0f, (sx)48f, (sy)42f, false); } }
    public static Sprite Silversml { get { return Sprite.CreateScaled((sx)0f, (sy)44f, (sx)48f, (sy)42f, false); } }
  }
}
