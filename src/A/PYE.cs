/*
 * Builds two fixed sprite regions, a 119 by 119 square and a 305 by 457 panel, by scaling raw
 * atlas coordinates through ScaledX and ScaledY and passing them to SpriteRegion.Create. The
 * getters share no state, so call order does not matter; PanelSheet and QYE give the same two
 * rectangles.
 */
using System.Runtime.CompilerServices;

namespace A
{
  /// <summary>
  /// Sprite rectangles from fixed atlas coordinates. Each call builds a new value.
  /// </summary>
  public static class PYE
  {
    [SpecialName]
    public static Dalvitro.Unity.TTT.Runtime.SpriteRegion get_AB()
    {
      // Region at (307, 0) with size 119 by 119.
      Dalvitro.Unity.TTT.Runtime.ScaledX vg = Dalvitro.Unity.TTT.Runtime.ScaledX.BB(307f);
      // Horizontal values go through ScaledX and vertical ones through ScaledY, so each is scaled
      // along its own axis.
      Dalvitro.Unity.TTT.Runtime.ScaledY wg1 = Dalvitro.Unity.TTT.Runtime.ScaledY.BB(0.0f);
      Dalvitro.Unity.TTT.Runtime.ScaledX vg1 = Dalvitro.Unity.TTT.Runtime.ScaledX.BB(119f);
      Dalvitro.Unity.TTT.Runtime.ScaledY wg2 = Dalvitro.Unity.TTT.Runtime.ScaledY.BB(119f);
      return Dalvitro.Unity.TTT.Runtime.SpriteRegion.Create(vg, wg1, vg1, wg2, false);
    }

    [SpecialName]
    public static Dalvitro.Unity.TTT.Runtime.SpriteRegion get_BB()
    {
      // Region at (0, 0) with size 305 by 457.
      Dalvitro.Unity.TTT.Runtime.ScaledX vg = Dalvitro.Unity.TTT.Runtime.ScaledX.BB(0.0f);
      Dalvitro.Unity.TTT.Runtime.ScaledY wg1 = Dalvitro.Unity.TTT.Runtime.ScaledY.BB(0.0f);
      Dalvitro.Unity.TTT.Runtime.ScaledX vg1 = Dalvitro.Unity.TTT.Runtime.ScaledX.BB(305f);
      Dalvitro.Unity.TTT.Runtime.ScaledY wg2 = Dalvitro.Unity.TTT.Runtime.ScaledY.BB(457f);
      // This panel ends at x 305 (0 + 305), two units short of get_AB's square at 307.
      return Dalvitro.Unity.TTT.Runtime.SpriteRegion.Create(vg, wg1, vg1, wg2, false);
    }
  }
}
