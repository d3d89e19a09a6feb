/*
 * Builds a semi-final Pair whose LookAtPoint sits 407 above the instance. The two layouts differ
 * only in Z: -70 for horizontal and -167 for vertical.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.TTT.UI.Knockout
{

  public class Semi : Pair
  {
    public static Semi CreateForHorizontal(IInstance instance, IMaterialis disabledChipMaterial, IMaterialis highlightChipMaterial)
    {
      return new Semi(instance, disabledChipMaterial, highlightChipMaterial)
             {
               LookAtPoint = instance.Position.SetY(y => y + 407)
                                     .SetZ(z => z - 70)
             };
    }

    /// <summary>
    /// For example, an instance at (5, 0, 0) gives (5, 407, -167).
    /// </summary>
    public static Semi CreateForVertical(IInstance instance, IMaterialis disabledChipMaterial, IMaterialis highlightChipMaterial)
    {
      return new Semi(instance, disabledChipMaterial, highlightChipMaterial)
             {
               LookAtPoint = instance.Position.SetY(y => y + 407)
                                     .SetZ(z => z - 167)
             };
    }

    /// <summary>
    /// Private, so only the two factories can create a Semi.
    /// </summary>
    Semi(IInstance instance, IMaterialis disabledChipMaterial, IMaterialis highlightChipMaterial)
      : base(instance, disabledChipMaterial, highlightChipMaterial)
    {
    }
  }
}
