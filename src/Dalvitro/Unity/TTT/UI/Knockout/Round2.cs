/*
 * Builds a second-round Pair for the horizontal layout only, with LookAtPoint offset from the
 * instance by -230 on X, +360 on Y and -76 on Z. The private constructor leaves the factory as the
 * only way to create one.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.TTT.UI.Knockout
{

  public class Round2 : Pair
  {
    public static Round2 CreateForHorizontal(IInstance instance, IMaterialis disabledChipMaterial, IMaterialis highlightChipMaterial)
    {
      return new Round2(instance, disabledChipMaterial, highlightChipMaterial)
             {
               LookAtPoint = instance.Position.SetX(x => x - 230)
                                     .SetY(y => y + 360)
                                     .SetZ(z => z - 76)
             };
    }

    Round2(IInstance instance, IMaterialis disabledChipMaterial, IMaterialis highlightChipMaterial)
      : base(instance, disabledChipMaterial, highlightChipMaterial)
    {
    }
  }
}
