/*
 * Runs a CPU backspin on top of BallSpinner: each periodic tick adds the fixed spin and re-arms
 * the timer until the tick count reaches duration, and a table hit turns the ball's z spin into a
 * final spin and stops.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts
{
  public class CpuBackSpinner: BallSpinner
  {
    readonly int duration;
    readonly Vector3 spin;

    public CpuBackSpinner(float period, int duration, Vector3 spin)
      : base(period)
    {
      this.duration = duration;
      this.spin = spin;
    }

    protected override void OnHitTable(IBall ball)
    {
      base.OnHitTable(ball);

      var s = ball.Spin;

      var v = ball.Rigidbody.Velocity;

      var xSpin = (s.z.Abs() / 2.5f).UnitScaleToRange(0f, -v.z);

      var ssX = xSpin.Abs() / 8f;

      AddSpin(0f, ssX, xSpin);

      Stop();
    }

    protected override void OnPeriodicSpin(int count, Vector3 ballVelocity)
    {
      AddSpin(spin);

      if (count < duration)
        StartPeriodicSpinTimer();
    }
  }
}
