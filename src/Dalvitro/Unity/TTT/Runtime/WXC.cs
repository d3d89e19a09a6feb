namespace Dalvitro.Unity.TTT.Runtime {
  using System;

  /// <summary>
  /// Ball Hitter that prefers hits to go into the corner of the opponets table.
  /// </summary>
  public sealed class WXC:   VXC {

    /// <summary>
    /// Corner Hit that will send the ball into one of the far corners of the opponets table,
    /// but with our ball speed ratio
    /// </summary>
    /// <param name="minMaxBallSpeed">Ratio used to pick the speed at which the bat should hit the ball</param>
    public WXC(float minMaxBallSpeed, HYC ballSide = HYC.Any, bool allowSlowMotion = true, float? variance = null)
      : base(
      "Base Line Corner",
      minMaxBallSpeed,
      ballSide,
      allowSlowMotion,
      variance) {
    }

    /// <summary>
    /// Returns the ball left or right to the opponets corner.
    /// </summary>
    protected override float UC() {
      // Fixed X values for the two corners; FD picks between them by side.
      Func<float> left = delegate { return -2.3f; }; // Max left hit
      Func<float> right = delegate { return 2.3f; }; // Max Right hit

      return FD(left, right);
    }
  }
}
