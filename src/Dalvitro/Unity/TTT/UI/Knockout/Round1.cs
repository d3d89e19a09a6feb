/*
 * Builds a first-round Pair for the horizontal layout only, with LookAtPoint offset from the
 * instance by -77 on X, +385 on Y and -75 on Z. The constructor is private, so the factory is the
 * only way to create one.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.TTT.UI.Knockout
{

  public class Round1 : Pair
  {
    public static Round1 CreateForHorizontal(IInstance instance, IMaterialis disabledChipMaterial, IMaterialis highlightChipMaterial)
    {
      return new Round1(instance, disabledChipMaterial, highlightChipMaterial)
             {
               LookAtPoint = instance.Position.SetX(x => x - 77)
                                     .SetY(y => y + 385)
                                     .SetZ(z => z - 75)
             };
    }

    Round1(IInstance instance, IMaterialis disabledChipMaterial, IMaterialis highlightChipMaterial)
      : base(instance, disabledChipMaterial, highlightChipMaterial)
    {
    }
  }
}
