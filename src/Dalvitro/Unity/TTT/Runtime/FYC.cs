namespace Dalvitro.Unity.TTT.Runtime {
  [RF]
  public sealed class FYC:   VHB {
    private readonly float speedRatio;

    private readonly HYC side;

    /// <summary>
    /// Short ball hitter.
    /// </summary>
    /// <param name="speedPct">Value between 16mph to 26mph per second that the ball should be hit.</param>
    /// <param name="ballSide">Which side of the opponets table it should be hit into.</param>
    public FYC(float speedPct, HYC ballSide = HYC.Any) {
      speedRatio = speedPct;
      side = ballSide;
    }

    public ZHB LB() {
      return new GYC(
        speedRatio,
        side);
    }
  }
}
