/*
 * Builds a tossed serve from bat movement: horizontal movement capped at 1 and weighted by bat
 * speed gives a strength m. That strength drives the velocity, the bounciness and an optional
 * TossedServiceTopSpinner.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.Human.Shots
{
  public class TossedServiceShot: IHumanShot
  {
    public TossedServiceShot(bool allowTopSpin = true)
    {
      this.allowTopSpin = allowTopSpin;
    }

    readonly bool allowTopSpin;

    public HumanShotData GetData(Vector3 ballPos, IBatAttributeProvider batAttributes, HumanReturnShotInputData id)
    {
      delta = id.BatPosition - id.OldBatPosition;

      // The y change is ignored, and bat speed maps to a weight between 0.6 and 1, so a capped
      // movement of 1 yields m within those bounds.
      m = delta.SetY(0f).magnitude.Cap(1f) * batAttributes.Speed.UnitScaleToRange(0.6f, 1f);

      var velocity = new Vector3(
        delta.normalized.x * 3f,
        m.UnitScaleToRange(-4f, -16.5f),
        m.UnitScaleToRange(7.5f, 15f));

      var paddleSpeed = m.UnitScaleToRange(0.5f, 0.23f);

      // A null here becomes NullTopSpinner inside HumanShotData.
      var ts = allowTopSpin ? new TossedServiceTopSpinner(-1, m) : null;

      return new HumanShotData(
        velocity,
        Vector3.zero,
        m,
        3.5f,
        ts,
        paddleSpeed);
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
