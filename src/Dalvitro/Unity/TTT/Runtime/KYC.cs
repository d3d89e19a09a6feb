namespace Dalvitro.Unity.TTT.Runtime {
  using System;
  using UnityEngine;

  /// <summary>
  /// Ball hitter that prefers hits to come into the corners on one side near the net
  /// </summary>
  public sealed class KYC:   CIB {
    private readonly float minimumDistance;

    /// <summary>
    /// Instantiates a Side Edge hit ball hitter.
    /// </summary>
    /// <param name="minMaxBallSpeed">Set the range of speed in which to hit the ball between 16 to 50 mph and scale accordingly.</param>
    /// <param name="ballSide">Which side of the table to aim for <see cref="HYC"/></param>
    public KYC(
      float minMaxBallSpeed,
      HYC ballSide = HYC.Any,
      bool allowSlowMotion = true,
      float? variance = null,
      float? minimumDistance = null)
      : base(
      "Side Edge",
      minMaxBallSpeed,
      ballSide,
      allowSlowMotion,
      variance) {
      this.minimumDistance = minimumDistance ?? 1.2f;
    }

    protected override float UC() {
      Func<float> a = delegate {
        // Each side draws a random X between 2.2 and 2.4 from centre, so side edge shots land near
        // the edge.
        float rand = UnityEngine.Random.Range(-2.4f, -2.2f);
        return rand;
      };
      Func<float> b = delegate {
        float rand = UnityEngine.Random.Range(2.2f, 2.4f);
        return rand;
      };

      return FD(a, b);
    }

    protected override float VC(GAD context) {
      // The widest speed range here, 16 to 50 with the ratio.
      return GK.WB(EB, 16f, 50f);
    }

    protected override NXB WC(GAD context, Vector3 target) {
      return new RCD();
    }

    protected override Vector3 XC(GAD context) {
      float posXVal = UC();
      float min = minimumDistance;
      float max = BB - 0.2f;
      // When the aim is on the same side as the ball's X, the minimum depth is raised to 3.5, so
      // the shot stays deep rather than short along that line.
      if (GK.RB(posXVal) == GK.RB(context.VB.x)) {
        min = 3.5f;
      }

      float posZVal = UnityEngine.Random.Range(min, max);

      var basePos = new Vector3(
        posXVal,
        2.498f,
        posZVal * -context.AC);
      return basePos;
    }
  }
}
