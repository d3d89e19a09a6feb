namespace Dalvitro.Unity.TTT.Runtime {
  public sealed class UXC:   VHB {

    private readonly float speedRatio;

    private readonly HYC side;

    private readonly float? variance;

    /// <summary>
    /// Instantiates a Base Line Corner ball hitter
    /// </summary>
    /// <param name="speedPct">A ratio to describe the hit speed</param>
    /// <param name="ballSide">Which side of the table to aim for. </param>
    /// <param name="speedVariance">Ratio used to derive the speed variance</param>
    public UXC(
      float speedPct,
      HYC ballSide = HYC.Any,
      float? speedVariance = null) {
      speedRatio = speedPct;
      side = ballSide;

      // The variance is limited to the range 0 to 0.7 by WB, and a null argument becomes 0.
      variance = GK.WB(speedVariance ?? 0f, 0f, 0.7f);
    }

    public ZHB LB() {
      // Always passes true for slow motion, so corner shots from this generator may use it
      // whatever the caller wanted.
      return new WXC(speedRatio, side, true, variance);
    }
  }
}
