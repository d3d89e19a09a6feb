namespace Dalvitro.Unity.TTT.Runtime {
  [RF]
  public sealed class XXC:   VHB {
    private readonly bool allowSlowMotion;

    private readonly float speedRatio;

    private readonly HYC side;

    private readonly float? variance;

    /// <summary>
    /// Instantiates a Base Line ball hitter.
    /// </summary>
    /// <param name="speedPct">The speed ratio used to hit the ball</param>
    /// <param name="ballSide">Which side of the table to hit the ball on. </param>
    /// <param name="randomizeWithSpin">Whether the shot may be played in slow motion.</param>
    /// <param name="speedVariance">Ratio used to derive the speed variance</param>
    public XXC(
      float speedPct,
      HYC ballSide = HYC.Any,
      bool randomizeWithSpin = true,
      float? speedVariance = null) {
      speedRatio = speedPct;
      side = ballSide;
      allowSlowMotion = randomizeWithSpin;

      var outNum = speedVariance ?? 0f;

      // Base line variance is limited to 0 to 0.5, tighter than the corner generator's 0.7.
      variance = GK.WB(outNum, 0f, 0.5f);
    }

    public ZHB LB() {
      // The randomizeWithSpin argument is passed through as the slow-motion flag.
      return new VXC(speedRatio, side, allowSlowMotion, variance);
    }
  }
}
