/*
 * Builds a tossed serve from one frame of finger movement. The horizontal movement is scaled by
 * the screen diagonal or a per-model iOS divisor and bounded by Collar(0, 1), giving a strength m.
 * That strength sets the sideways, downward and forward speeds and a falling value stored as ball
 * bounciness. The shot reports bat height 3.5 and no topspinner.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Devices;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using UnityEngine;
using Device = Dalvitro.Unity.TTT.Devices.Device;
using Screen = UnityEngine.Screen;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.Human.Shots
{
  public class LittleHouseTossedServiceShot: IHumanShot
  {
    /// <summary>
    /// Set once by the static constructor; it stays null off iOS and for unlisted models.
    /// </summary>
    static readonly float? legacyiOsDivisor = null;

    static LittleHouseTossedServiceShot()
    {
      var device = Dalvitro.Unity.TTT.Devices.Device.Current;

      if (device is Lanrimex.Unity.Core.Devices.iOSDevice)
        legacyiOsDivisor = GetLegacyDivisorForiOS(device.Model);
    }

    public HumanShotData GetData(Vector3 ballPos, IBatAttributeProvider batAttributes, HumanReturnShotInputData id)
    {
      delta = id.FingerPosition - id.OldFingerPosition;

      m = CalculateLinearDisplacementMagnitude(delta).Collar(0f, 1f);

      var velocity = new Vector3(
        delta.normalized.x * 4f,
        m.UnitScaleToRange(-3f, -15f),
        m.UnitScaleToRange( 9f, 16f));

      // Goes from 0.6 toward 0.21 as m grows, and is passed in the bounciness slot of
      // HumanShotData.
      var paddleSpeed = m.UnitScaleToRange(0.6f, 0.21f);

      return new HumanShotData(
        velocity,
        Vector3.zero,
        m,
        3.5f,
        null,
        paddleSpeed);
    }

    Vector3 delta;
    float m;

    public override string ToString()
    {
      return "{0,-11} -  Magnitude: {1:F2}   Delta: {2}"
        .Fill(GetType().GetNameAvodingObfuscationWarning(), m, delta.PrettyPrint());
    }

    static float CalculateLinearDisplacementMagnitude(Vector3 displacement)
    {
      var dm = displacement.SetY(0f).Abs().magnitude;

      Debug.Human.LogTemp("DM:" + dm.PP());

      // Same shape as the return shot's scaling but with 4.8: a length of 2 on a diagonal of 5
      // gives 1.92, which Collar then bounds.
      return legacyiOsDivisor == null
        ? dm / Device.Current.DiaganolScreen * 4.8f
        : dm / legacyiOsDivisor.Value;
    }

    static float? GetLegacyDivisorForiOS(string model)
    {
      switch (model)
      {
        case "iPhone 4s":
          return 250;

        case "iPad 2":
          return 290;

        case "iPad mini":
          return 290;

        case "iPhone 5":
        case "iPhone 5c":
        case "iPhone 5s":
          return 250;

        case "iPhone 6":
        case "iPhone 6 Plus":
          // Read from Screen.height when the static constructor runs, so later resolution changes
          // do not alter it.
          return Screen.height / 2.56f;

        case "iPad mini 2":
        case "iPad mini 3":
        case "iPad 3":
        case "iPad 4":
        case "iPad Air":
        case "iPad Air 2":
          return 580;
      }
      return null;
    }
  }
}
