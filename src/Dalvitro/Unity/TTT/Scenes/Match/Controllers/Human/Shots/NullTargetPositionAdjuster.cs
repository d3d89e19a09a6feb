/*
 * Returns the target unchanged, the default adjuster when HumanReturnShot receives none.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.Human.Shots
{
  public class NullTargetPositionAdjuster: ITargetPositionAdjuster
  {
    public Vector3 Adjust(HumanReturnShotInputData id, Vector3 target)
    {
      return target;
    }
  }
}
