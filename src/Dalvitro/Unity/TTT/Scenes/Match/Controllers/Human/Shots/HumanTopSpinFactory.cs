/*
 * Creates a TopSpinner whose power is dispMag times bat speed scaled between 0.1 and 0.65, with -1
 * as its second argument.
 */
using Dalvitro.Unity.Extensions;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.Human.Shots
{
  public class HumanTopSpinFactory: ITopSpinFactory
  {
    public ITopSpinner Create(float dispMag, float batSpeed)
    {
      return new TopSpinner(dispMag * batSpeed.UnitScaleToRange(0.1f, 0.65f), -1);
    }
  }
}
