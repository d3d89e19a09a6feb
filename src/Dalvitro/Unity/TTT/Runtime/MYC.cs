namespace Dalvitro.Unity.TTT.Runtime {
  using UnityEngine;

  public sealed class MYC:   CIB {
    /// <summary>
    /// Conservative ball hit that hits at a lower speed and into the middle of the table.
    /// </summary>
    /// <param name="minMaxBallSpeed">Ratio to be used between 12(speed) and 24(speed) in miles per hour.</param>
    /// <param name="ballSide">Which side of the table this will Hit to; <see cref="HYC"/></param>
    public MYC(float minMaxBallSpeed, HYC ballSide = HYC.Any) : base(
      "Conservative",
      minMaxBallSpeed,
      ballSide,
      false) {
    }

    protected override float UC() {
      // Conservative shots stay within 1.5 of the centre line.
      return GK.EB(base.UC(), -1.5f, 1.5f);
    }

    protected override float VC(GAD context) {
      return GK.WB(EB, 12f, 24f);
    }

    protected override Vector3 XC(GAD context) {
      float min = 2f;
      // The depth runs from 2 to 1 short of BB, well clear of both net and end line.
      float max = BB - 1f;
      float posXVal = UC();
      float posZVal = Random.Range(min, max);
      return new Vector3(posXVal, 2.498f, posZVal * -context.AC);
    }
  }
}
