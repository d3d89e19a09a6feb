/*
 * Shapes a tossed serve in flight. While started, it listens to the update event and predicts
 * where the ball reaches height 2.498. Once the ball is past z 0.02, it lowers the vertical
 * velocity according to how far that prediction lies from z 3.696. The first table hit scales the
 * velocity. The second hit stops the spinner and completes, and so does passing z 4.496.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Science;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.Human.Shots
{
  public class TossedServiceTopSpinner: ITopSpinner, IDisposable
  {
    public float Power { get; private set; }

    public TossedServiceTopSpinner(int endMultiplier, float magnitude)
    {
      Power = magnitude;
      // Only the part of the 0..1 magnitude above 0.5 counts, doubled: 0.75 sits 0.25 over the
      // midpoint and becomes 0.5. Floor(0f) applies to the negative result from lower inputs.
      this.magnitude = (magnitude.Collar(0f, 1f) - 0.5f).Floor(0f) * 2;
      // TossedServiceShot passes -1, so positions are compared with z multiplied by 1.
      targetEndMultiplier = endMultiplier * -1;
    }

    readonly float magnitude;
    readonly int targetEndMultiplier;

    Func<Vector3> getPosition;
    Func<Vector3> getVelocity;
    Action onComplete;
    bool paused;
    float spinAtZ;
    bool started;
    int tableHitCount;
    Action<Vector3> updateVelocity;

    public void Dispose()
    {
      Stop();
    }

    /// <summary>
    /// The first hit scales the velocity by magnitude. The second stops updates, applies the fixed
    /// scaling and fires onComplete. Later hits change nothing, and started is not checked.
    /// </summary>
    public void HitTable()
    {
      tableHitCount++;

      if (tableHitCount > 2)
        return;

      if (tableHitCount == 1)
      {
        ApplyVelocityForFirstTableBounce();
        return;
      }

      Stop();
      ApplyVelocityForSecondTableBounce();

      onComplete.InvokeIfNotNull();
    }

    public void Pause()
    {
      if (!started || paused)
        return;

      paused = true;
    }

    public void Resume()
    {
      if (!started || !paused)
        return;

      paused = false;
    }

    public void Start(Func<Vector3> getVelocity, Func<Vector3> getPosition, Vector3 target,
      Action<Vector3> updateVelocity, Action onComplete)
    {
      if (started)
        return;

      started = true;

      this.getVelocity = getVelocity;
      this.getPosition = getPosition;
      this.updateVelocity = updateVelocity;
      this.onComplete = onComplete;

      // Spin begins only once z times the multiplier exceeds this value.
      spinAtZ = 0.02f;

      Subscribe();
    }

    public void Stop()
    {
      if (!started)
        return;

      started = false;

      Unsubscribe();
    }

    void ApplyVelocityForFirstTableBounce()
    {
      if (getVelocity == null)
        return;

      var v = getVelocity();
      // Horizontal parts scale between 1 and 1.6 and the vertical part between 1 and 1.2,
      // according to magnitude.
      var f = magnitude.UnitScaleToRange(1f, 1.6f);
      var g = magnitude.UnitScaleToRange(1f, 1.2f);
      var c = new Vector3(v.x * f, v.y * g, v.z * f);

      updateVelocity.InvokeIfNotNull(c);
    }

    void ApplyVelocityForSecondTableBounce()
    {
      if (getVelocity == null)
        return;

      var v = getVelocity();
      var c = new Vector3(v.x * 1.4f, v.y * 0.72f, v.z * 1.4f);

      updateVelocity.InvokeIfNotNull(c);
    }

    void OnUpdate()
    {
      if (!started || paused)
        return;

      if (getPosition == null)
        return;

      var p = getPosition();

      if (p.z * targetEndMultiplier <= spinAtZ)
        return;

      if (p.z * targetEndMultiplier > 4.496f)
      {
        Stop();

        onComplete.Invoke();

        return;
      }

      if (getVelocity == null)
        return;

      var v = getVelocity();

      var tp = MotionCalculator.CalculateTargetPosition(p, 2.498f, v);

      // A predicted z of 4.696 is 1 away from 3.696; it is halved to 0.5 before being scaled into
      // the 0.1 to 0.6 spin range.
      var a = (tp.z - (3.696f * targetEndMultiplier)).Abs();

      if (a < 0f)
        return;

      const float maxSpinPower = 0.6f;

      var s = (a / 2f).Floor(0f).UnitScaleToRange(.1f, maxSpinPower);

      // The subtraction repeats on every update, so the downward push builds up frame by frame.
      updateVelocity.InvokeIfNotNull(v.SetY(y => y - s));
    }

    void Subscribe()
    {
      Context.Eventing.Update += OnUpdate;
    }

    void Unsubscribe()
    {
      Context.Eventing.Update -= OnUpdate;
    }
  }
}
