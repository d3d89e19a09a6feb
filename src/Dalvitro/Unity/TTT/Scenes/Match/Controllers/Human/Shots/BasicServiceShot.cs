/*
 * Turns one frame of bat movement into a serve velocity: the change in bat position gives the
 * sideways direction, and its length, passed through Collar(0, 1), sets the downward and forward
 * speeds. No target or topspinner is supplied, so HumanShotData falls back to its null topspinner.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.Human.Shots
{
  public class BasicServiceShot: IHumanShot
  {
    public HumanShotData GetData(Vector3 ballPos, IBatAttributeProvider batAttributes, HumanReturnShotInputData id)
    {
      delta = id.BatPosition - id.OldBatPosition;

      m = delta.magnitude.Collar(0f, 1f);

      var velocity = new Vector3(
        delta.normalized.x * 2f,
        m.UnitScaleToRange(-4f, -5f),
        m.UnitScaleToRange(8.3f, 10f));

      return new HumanShotData(
        velocity,
        Vector3.zero,
        m);
    }

    Vector3 delta;
    float m;

    public override string ToString()
    {
      return "{0,-11} -  Magnitude: {1:F2}   Delta: {2}"
        .Fill(GetType().GetNameAvodingObfuscationWarning(), m, delta.PrettyPrint());
    }
  }
}
