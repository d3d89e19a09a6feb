/*
 * Derives a hit from the bat's movement alone. The JB minus LB delta, weighted by bat.MQ, sets the
 * hit magnitude, which drives the velocity's y and z, the speed value and, when randomSpin is set,
 * a UXB spin.
 */
namespace Dalvitro.Unity.TTT.Runtime {
  using UnityEngine;

  /// <summary>
  /// Calculates ball flight path and speed based on hit distance and then returns a <see cref="JFD" />
  /// </summary>
  public sealed class RYC:   FKB {
    private readonly bool randomSpin;

    /// <summary>
    /// hitDelta and hitMagnitude keep the last QB result so ToString can show it, and each QB call
    /// overwrites them.
    /// </summary>
    private Vector3 hitDelta;

    private float hitMagnitude;

    public RYC(bool randomSpin = true) {
      this.randomSpin = randomSpin;
    }

    public JFD QB(Vector3 position,   VKD bat,   ZJC ballHittingInformation) {
      hitDelta = ballHittingInformation.JB - ballHittingInformation.LB;
      hitMagnitude = GK.CB(LK.IB(hitDelta, 0f).magnitude, 1f) * GK.WB(
        bat.MQ,
        0.6f,
        1f);
      var gameHitVelocity = new Vector3(
        hitDelta.normalized.x * 3f,
        GK.WB(
          hitMagnitude,
          -4f,
          -16.5f),
        GK.WB(
          hitMagnitude,
          8.5f,
          16f));
      var gameHitSpeed = GK.WB(
        hitMagnitude,
        0.6f,
        0.22f);

      UXB gameBallHitSpin = randomSpin
                              ? new UXB(
                                -1,
                                hitMagnitude)
                              : null;

      // The target is Vector3.zero and 3.5 is passed as the fourth value.
      return new JFD(
        gameHitVelocity,
        Vector3.zero,
        hitMagnitude,
        new float?(3.5f),
        gameBallHitSpin,
        gameHitSpeed);
    }

    public override string ToString() {
      return JK.BB(
        "{0,-11} -  Magnitude: {1:F2}   Delta: {2}",
        ID.AB(GetType()),
        hitMagnitude,
        LK.MB(hitDelta,
          5,
          3));
    }
  }
}
