namespace Dalvitro.Unity.TTT.Runtime {
  using UnityEngine;

  /// <summary>
  /// Ball Hitter that prefers to hit balls along the baseline of the opponets side of the table.
  /// </summary>
  public class VXC:   CIB {

    /// <summary>
    /// Base line hit that aims just short of the far end of the opponets table, with our ball speed ratio
    /// </summary>
    /// <param name="minMaxBallSpeed">Ratio used to pick the speed at which the bat should hit the ball</param>
    public VXC(float minMaxBallSpeed, HYC ballSide = HYC.Any, bool allowSlowMotion = true, float? variance = null)
      : this("Base Line", minMaxBallSpeed, ballSide, allowSlowMotion, variance) {
    }

    protected VXC(string name, float minMaxBallSpeed, HYC ballSide = HYC.Any, bool allowSlowMotion = true, float? variance = null)
      : base(
      name,
      minMaxBallSpeed,
      ballSide,
      allowSlowMotion,
      variance) {
    }

    /// <summary>
    /// With slow motion the speed runs from 10 to 30 as EB goes from 0 to 1; without it the range
    /// is inverted, 26 down to 23.6, so a higher ratio gives a slightly slower shot.
    /// </summary>
    protected override float VC(GAD context) {
      return SC
               ? GK.WB(EB, 10f, 30f) // Adjust the speed based on speed ratio.
               : GK.WB(EB, 26f, 23.6f);
    }

    protected override Vector3 XC(GAD context) {
      // Aims 0.1 short of BB on the far side; multiplying by negative AC puts the target on the
      // opponent's half. 2.498 is the table height used by every shot here.
      return new Vector3(UC(), 2.498f, (BB - 0.1f) * -context.AC);
    }
  }
}
