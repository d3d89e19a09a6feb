/*
 * Stores shot settings and makes a fresh KYC from them on each LB call. The variance is computed
 * once here, with a null speedVariance treated as 0.
 */
namespace Dalvitro.Unity.TTT.Runtime {
  [RF]
  public sealed class JYC:   VHB {

    private readonly bool allowSlowMotion;

    private readonly float speedRatio;

    private readonly HYC side;

    private readonly float? variance;

    private readonly float? minimumDistance;

    public JYC(
      float speedPct,
      HYC ballSide = HYC.Any,
      bool randomizeWithSpin = true,
      float? speedVariance = null) {
      speedRatio = speedPct;
      side = ballSide;
      allowSlowMotion = randomizeWithSpin;

      var outNum = speedVariance ?? 0f;

      variance = GK.WB(outNum, 0f, 0.8f);
      // Otherwise minimumDistance stays null and KYC falls back to its 1.2 default.
      if (randomizeWithSpin) {
        minimumDistance = 2.7f;
      }
    }

    public ZHB LB() {
      return new KYC(speedRatio, side, allowSlowMotion, variance, minimumDistance);
    }
  }
}
