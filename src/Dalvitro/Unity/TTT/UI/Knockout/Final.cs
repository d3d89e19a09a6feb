/*
 * Builds the final's Pair and sets the point it is viewed from as an offset from the pair's own
 * position. Both layouts use the same offset.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.TTT.UI.Knockout
{

  public class Final : Pair
  {
    /// <summary>
    /// LookAtPoint is 365 above the instance and 69 further along Z, so an instance at (10, 0, 0)
    /// gives (10, 365, 69).
    /// </summary>
    public static Final CreateForHorizontal(IInstance instance, IMaterialis disabledChipMaterial, IMaterialis highlightChipMaterial)
    {
      return new Final(instance, disabledChipMaterial, highlightChipMaterial)
             {
               LookAtPoint = instance.Position.SetY(y => y + 365)
                                     .SetZ(z => z + 69)
             };
    }

    public static Final CreateForVertical(IInstance instance, IMaterialis disabledChipMaterial, IMaterialis highlightChipMaterial)
    {
      return new Final(instance, disabledChipMaterial, highlightChipMaterial)
             {
               LookAtPoint = instance.Position.SetY(y => y + 365)
                                     .SetZ(z => z + 69)
             };
    }

    /// <summary>
    /// Private, so a Final can only come from a factory, which always sets LookAtPoint.
    /// </summary>
    Final(IInstance instance, IMaterialis disabledChipMaterial, IMaterialis highlightChipMaterial)
      : base(instance, disabledChipMaterial, highlightChipMaterial)
    {
    }
  }
}
