/*
 * Three per-axis calculators turn a remaining offset into this frame's step, ramping speed as
 * under constant acceleration from rest and then holding it at maxSpeed scaled by m. Each instance
 * adds elapsed time to t and never resets it, so one instance serves one ramp. The X version alone
 * multiplies the measured speed by m before comparing it with the cap.
 */
using Dalvitro.Unity.Extensions;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts
{
  public class XDisplacementCalculator
  {
    public XDisplacementCalculator(float acceleration, float maxSpeed)
    {
      this.maxSpeed = maxSpeed;
      this.acceleration = acceleration;
    }

    readonly float acceleration;
    readonly float maxSpeed;

    float sf;
    float snp;
    float spf;
    float t;
    bool topSpeedReached;

    /// <summary>
    /// Example: acceleration 4 and 0.1 s frames give sf 0.02 and then 0.08, a speed of 0.6 on the
    /// second frame; with maxSpeed 0.5 and m 1 the step becomes 0.05, and a remaining s of 0.03 is
    /// returned whole.
    /// </summary>
    public float CalculateFor(float s, float sn, float m)
    {
      var deltaTime = Time.deltaTime;

      t += deltaTime;

      var ss = sf;

      sf = 0.5f * acceleration * t.Sqr();

      var softenedDelta = sf - ss;

      var softSpeed = (softenedDelta / deltaTime) * m;

      var maxSoftSpeed = maxSpeed * m;

      if (!topSpeedReached && m > 0.99f && softSpeed > maxSoftSpeed)
        topSpeedReached = true;

      // A zero Time.deltaTime makes the speed NaN, the comparison fails, and the capped branch
      // gives a step of zero.
      spf = softSpeed < maxSoftSpeed ? softenedDelta * m : maxSoftSpeed * deltaTime;

      // Offsets no longer than the step are returned unchanged; longer ones move by one step,
      // multiplied by sn.
      return s.Abs() > spf ? sn * spf : s;
    }
  }

  public class YDisplacementCalculator
  {
    public YDisplacementCalculator(float acceleration, float maxSpeed)
    {
      this.maxSpeed = maxSpeed;
      this.acceleration = acceleration;
    }

    readonly float acceleration;
    readonly float maxSpeed;

    float sf;
    float spf;
    float t;
    bool topSpeedReached;

    public float CalculateFor(float s, float sn, float m)
    {
      var deltaTime = Time.deltaTime;

      t += deltaTime;

      var ss = sf;

      sf = 0.5f * acceleration * t.Sqr();

      var softenedDelta = sf - ss;

      var softSpeed = softenedDelta / deltaTime;

      var maxSoftSpeed = maxSpeed * m;

      if (!topSpeedReached && m > 0.99f && softSpeed > maxSoftSpeed)
        topSpeedReached = true;

      spf = softSpeed < maxSoftSpeed ? softenedDelta * m : maxSoftSpeed * deltaTime;

      return s.Abs() > spf ? sn * spf : s;
    }
  }

  public class ZDisplacementCalculator
  {
    public ZDisplacementCalculator(float acceleration, float maxSpeed)
    {
      this.maxSpeed = maxSpeed;
      this.acceleration = acceleration;
    }

    readonly float acceleration;
    readonly float maxSpeed;

    float sf;
    float spf;
    float t;
    bool topSpeedReached;

    public float CalculateFor(float s, float sn, float m)
    {
      var deltaTime = Time.deltaTime;

      t += deltaTime;

      var ss = sf;

      sf = 0.5f * acceleration * t.Sqr();

      var softenedDelta = sf - ss;

      var softSpeed = softenedDelta / deltaTime;

      var maxSoftSpeed = maxSpeed * m;

      if (!topSpeedReached && m > 0.99f && softSpeed > maxSoftSpeed)
        topSpeedReached = true;

      spf = softSpeed < maxSoftSpeed ? softenedDelta * m : maxSoftSpeed * deltaTime;

      return s.Abs() > spf ? sn * spf : s;
    }
  }
}
