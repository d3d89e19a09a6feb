/*
 * Computes a human return's velocity. If the bat barely moved, it aims a fixed slow shot.
 * Otherwise it scales the input displacement by the screen diagonal or a per-model iOS divisor,
 * gets a landing point from the target calculator and adjuster, and derives speed from that
 * displacement and bat speed. It then solves for the velocity that reaches the target in the
 * resulting time and lengthens that time until the net is cleared. The last values stay in fields
 * for ToString.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Science;
using Dalvitro.Unity.TTT.Devices;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using UnityEngine;
using Device = Dalvitro.Unity.TTT.Devices.Device;
using Screen = UnityEngine.Screen;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.Human.Shots
{
  public class HumanReturnShot: IHumanShot
  {
    readonly ITargetPositionAdjuster targetPositionAdjuster;
    readonly IHumanTargetPositionCalculator targetPositionCalculator;
    readonly ITopSpinFactory topSpinFactory;
    static readonly float? legacyiOsDivisor;

    /// <summary>
    /// Runs once per type, so the divisor is picked from the device model at first use and stays
    /// fixed; non-iOS devices and unlisted models leave it null.
    /// </summary>
    static HumanReturnShot()
    {
      var device = Dalvitro.Unity.TTT.Devices.Device.Current;

      if (device is Lanrimex.Unity.Core.Devices.iOSDevice)
        legacyiOsDivisor = GetLegacyDivisorForiOS(device.Model);
    }

    /// <summary>
    /// Adjuster and topspin factory are optional: null gives a pass-through adjuster and
    /// HumanTopSpinFactory. The device ppi is read once here.
    /// </summary>
    public HumanReturnShot(IHumanTargetPositionCalculator targetPositionCalculator,
      ITargetPositionAdjuster targetPositionAdjuster = null,
      ITopSpinFactory topSpinFactory = null)
    {
      this.targetPositionCalculator = targetPositionCalculator;
      this.topSpinFactory = topSpinFactory ?? new HumanTopSpinFactory();
      this.targetPositionAdjuster = targetPositionAdjuster ?? new NullTargetPositionAdjuster();

      devicePpi = Dalvitro.Unity.TTT.Devices.Device.Current.Ppi;
    }

    int devicePpi;
    float dispMag;
    float speed;
    Vector3 targetPosition;
    float timeToTarget;
    Vector3 velocity;

    Vector3 ballPos;

    public HumanShotData GetData(Vector3 ballPos, IBatAttributeProvider batAttributes, HumanReturnShotInputData id)
    {
      this.ballPos = ballPos;

      if (id.BatHasntMovedMuch)
        return GetShotDataWhenBatHasntMovedMuch(ballPos, id);

      var control = batAttributes.ControlWithBoostApplied;
      var batSpeed = batAttributes.SpeedWithBoostApplied;

      return GetShotData(ballPos, id, control, batSpeed);
    }

    public override string ToString()
    {
      return "{0,-11} -  VV: {1}   Disp: {2}   DispMag: {3}   BallPos: {4}   Target: {5}"
        .Fill(GetType().GetNameAvodingObfuscationWarning(), velocity.PrettyPrint(), "disp", dispMag.PrettyPrint(), ballPos.PrettyPrint(), targetPosition.PrettyPrint());
    }

    /// <summary>
    /// Tries up to 60 times, each adding 0.03 s of flight time and recomputing the velocity, so
    /// time grows by at most 1.8 s; t 0.5 after three tries becomes 0.59. If the net check still
    /// fails, the last velocity is returned.
    /// </summary>
    static Vector3 AdjustVelocityToClearTheNet(Vector3 target, Vector3 ballPos, Vector3 velocity, float t)
    {
      var i = 0;
      var dist = NetClearanceAdjuster.GetHorizontalDistanceFromTargetToNet(ballPos, target);

      while (i < 60 && !NetClearanceAdjuster.WillBallClearTheNet(ballPos, velocity, dist))
      {
        t += 0.0300f;
        velocity = MotionCalculator.CalculateVelocityForTimeToTarget(ballPos, target, t);
        i++;
      }
      Debug.Human.LogNetAdjust(i);

      return velocity;
    }

    /// <summary>
    /// Drops the vertical part, then divides by the screen diagonal and multiplies by 11, or
    /// divides by the iOS divisor when one was set; a length of 2 on a diagonal of 5 gives 4.4.
    /// </summary>
    static float CalculateLinearDisplacementMagnitude(Vector3 displacement, int ppi)
    {
      var dm = displacement.SetY(0f).Abs().magnitude;

      Debug.Human.LogTemp("DM:" + dm.PP());

      return legacyiOsDivisor == null
        ? dm / Device.Current.DiaganolScreen * 11f
        : dm / (legacyiOsDivisor.Value);
    }

    /// <summary>
    /// Displacement picks a base between 8 and 11 and bat speed a multiplier between 1 and 1.5
    /// through UnitScaleToRange; their product is the horizontal speed.
    /// </summary>
    static float CalculateSpeed(float dispMag, float batSpeed)
    {
      var a = dispMag.UnitScaleToRange(8f, 11f);
      var b = batSpeed.UnitScaleToRange(1f, (1.5f));

      return a * b;
    }

    /// <summary>
    /// Horizontal distance over speed: ball at z -1 and target at z 2 with equal x and speed 6 give
    /// 0.5 s.
    /// </summary>
    static float CalculateTimeToTarget(Vector3 target, Vector3 ballPos, float speed)
    {
      return (target.SetY(0f) - ballPos.SetY(0f)).magnitude.Abs() / speed;
    }

    /// <summary>
    /// Returns a fixed divisor for the listed models and null for any other string, which sends
    /// scaling back to the screen diagonal.
    /// </summary>
    static float? GetLegacyDivisorForiOS(string model)
    {
      switch (model)
      {
        case "iPhone 4s":
          return 110;

        case "iPad 2":
          return 123;

        case "iPad mini":
          return 150;

        case "iPhone 5":
        case "iPhone 5c":
        case "iPhone 5s":
          return 131;

        case "iPhone 6":
          return 140;

        case "iPhone 6 Plus":
          return 235;

        case "iPad mini 2":
        case "iPad mini 3":
          return 300;

        case "iPad 3":
        case "iPad 4":
        case "iPad Air":
        case "iPad Air 2":
          return 246;
      }
      return null;
    }

    /// <summary>
    /// The order matters: the target uses the displacement magnitude, the adjuster refines that
    /// target, and the flight time needs both the final target and the speed before the velocity
    /// can be solved and net-adjusted.
    /// </summary>
    HumanShotData GetShotData(Vector3 ballPos, HumanReturnShotInputData id, float batControl, float batSpeed)
    {
      Debug.Human.Start();

      dispMag = CalculateLinearDisplacementMagnitude(id.Displacement, devicePpi);

      Debug.Human.LogDisplacement(dispMag);

      targetPosition = targetPositionCalculator.Calculate(dispMag, id, batControl);
      targetPosition = targetPositionAdjuster.Adjust(id, targetPosition);
      speed = CalculateSpeed(dispMag, batSpeed);

      Debug.Human.LogSpeed(speed);

      timeToTarget = CalculateTimeToTarget(targetPosition, ballPos, speed);

      velocity = MotionCalculator.CalculateVelocityForTimeToTarget(ballPos, targetPosition, timeToTarget);

      velocity = AdjustVelocityToClearTheNet(targetPosition, ballPos, velocity, timeToTarget);

      Debug.Human.End();

      return new HumanShotData(
        velocity,
        targetPosition,
        dispMag,
        topSpinner: topSpinFactory.Create(dispMag, batSpeed)
      );
    }

    /// <summary>
    /// Aims at the bat's x, height 2.498 and z 2 at speed 6, adds no topspinner, and reports the
    /// dispMag field as it stands.
    /// </summary>
    HumanShotData GetShotDataWhenBatHasntMovedMuch(Vector3 ballPos, HumanReturnShotInputData id)
    {
      targetPosition = new Vector3(id.BatPosition.x, 2.498f, 2f);

      speed = 6f;

      timeToTarget = CalculateTimeToTarget(targetPosition, ballPos, speed);

      velocity = MotionCalculator.CalculateVelocityForTimeToTarget(ballPos, targetPosition, timeToTarget);

      velocity = AdjustVelocityToClearTheNet(targetPosition, ballPos, velocity, timeToTarget);

      return new HumanShotData(
        velocity,
        targetPosition,
        dispMag
      );
    }
  }
}
