/*
 * Builds a quarter-final Pair whose LookAtPoint is offset from the pair's position by an amount
 * that depends on the layout. The vertical offset equals the one Final uses.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.TTT.UI.Knockout
{

  public class Quarter : Pair
  {
    /// <summary>
    /// The horizontal layout offsets all three axes, so an instance at (0, 0, 0) looks at (-112,
    /// 413, -167).
    /// </summary>
    public static Quarter CreateForHorizontal(IInstance instance, IMaterialis disabledChipMaterial, IMaterialis highlightChipMaterial)
    {
      return new Quarter(instance, disabledChipMaterial, highlightChipMaterial)
             {
               LookAtPoint = instance.Position.SetX(x => x - 112)
                                     .SetY(y => y + 413)
                                     .SetZ(z => z - 167)
             };
    }

    public static Quarter CreateForVertical(IInstance instance, IMaterialis disabledChipMaterial, IMaterialis highlightChipMaterial)
    {
      return new Quarter(instance, disabledChipMaterial, highlightChipMaterial)
             {
               LookAtPoint = instance.Position.SetY(y => y + 365)
                                     .SetZ(z => z + 69)
             };
    }

    /// <summary>
    /// Private, so every Quarter comes from a factory that sets LookAtPoint.
    /// </summary>
    Quarter(IInstance instance, IMaterialis disabledChipMaterial, IMaterialis highlightChipMaterial)
      : base(instance, disabledChipMaterial, highlightChipMaterial)
    {
    }
  }
}
