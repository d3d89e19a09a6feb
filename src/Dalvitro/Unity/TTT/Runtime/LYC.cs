namespace Dalvitro.Unity.TTT.Runtime {
  /// <summary>
  /// Ball hitter that prefers to return shots that are conservative.
  /// Meaning that they have a higher chance of returning the ball safely rather than shocking your opponet with a high speed shot.
  /// </summary>
  public sealed class LYC:   VHB {

    private readonly float speedRatio;

    private readonly HYC side;

    /// <summary>
    /// Conservative ball hitter that hits at a lower speed and into the middle of the table.
    /// </summary>
    /// <param name="minMaxBallSpeed">Ratio to be used between 12(speed) and 24(speed) in miles per hour.</param>
    public LYC(float minMaxBallSpeed,   HYC ballSide = HYC.Any) {
      speedRatio = minMaxBallSpeed;
      side = ballSide;
    }

    public ZHB LB() {
      return new MYC(speedRatio, side);
    }
  }
}
