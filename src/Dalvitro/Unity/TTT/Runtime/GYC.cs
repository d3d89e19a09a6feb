namespace Dalvitro.Unity.TTT.Runtime {
  using UnityEngine;

  public sealed class GYC:   CIB {
    /// <summary>
    /// Instantiates the Short Bat Hitter, which hits the ball close to the net
    /// </summary>
    /// <param name="minMaxBallSpeed">Ratio used to pick the speed at which the ball is hit</param>
    public GYC(float minMaxBallSpeed, HYC ballSide = HYC.Any, bool allowSlowMotion = true, float? variance = null, float? posX = null)
      : base(
      "Short",
      minMaxBallSpeed,
      ballSide,
      allowSlowMotion,
      variance,
      posX) {
    }


    protected override float VC(GAD context) {
      // Same inverted non-slow-motion range as the base line shot.
      return SC
               ? GK.WB(EB, 16f, 26f) // Adjust the speed based on speed ratio.
               : GK.WB(EB, 26f, 23.6f);
    }

    protected override Vector3 XC(GAD context) {
      // A ratio of 0 lands 3 into the opponent's half, 1 lands 2 in, so faster short shots land
      // closer to the net.
      float posZVal = GK.WB(EB, 3f, 2f);
      return new Vector3(UC(), 2.498f, posZVal * -context.AC);
    }
  }
}
