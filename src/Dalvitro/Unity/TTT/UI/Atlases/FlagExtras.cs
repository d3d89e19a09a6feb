/*
 * Supplies a flag border and two 49 by 49 marks from one sheet, each rebuilt by
 * Sprite.CreateScaled on every read.
 */
using Dalvitro.Unity.Ui.Orthographic;
using sx = Dalvitro.Unity.SX;
using sy = Dalvitro.Unity.SY;

namespace Dalvitro.Unity.TTT.UI.Atlases
{
  public static class FlagExtras
  {
    public static Sprite Border { get { return Sprite.CreateScaled((sx)0f, (sy)0f, (sx)127f, (sy)78f, false); } }
    /// <summary>
    /// Traditional and Simplified sit side by side just below the 78-high Border, at x 0 and 50 on
    /// y 79.
    /// </summary>
    public static Sprite Simplified { get { return Sprite.CreateScaled((sx)50f, (sy)79f, (sx)49f, (sy)49f, false); } }
    public static Sprite Traditional { get { return Sprite.CreateScaled((sx)0f, (sy)79f, (sx)49f, (sy)49f, false); } }
  }
}
