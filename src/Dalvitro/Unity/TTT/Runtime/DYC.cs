/*
 * Builds a side-spin shot whose spin is either fixed or drawn once at construction with
 * Random.Range(minSpin, maxSpin). That spin then feeds the WC spin effect, while the UC, VC and XC
 * overrides set the aim, speed and target used by CIB.
 */
namespace Dalvitro.Unity.TTT.Runtime {
  using UnityEngine;

  public sealed class DYC:   CIB {
    private readonly float sideSpin;

    public DYC(float speedPct, float sideSpin, HYC side = HYC.Any)
      : base(
      "Side Spin",
      speedPct,
      side,
      false) {
      this.sideSpin = sideSpin;
    }

    public DYC(float speedPct, float minSpin, float maxSpin, HYC side = HYC.Any)
      : base(
      "Side Spin",
      speedPct,
      side,
      false) {
      sideSpin = Random.Range(minSpin, maxSpin);
    }

    public override string ToString() {
      string b = base.ToString();
      // Replace only acts when the base text holds the padded "Side Spin" label, swapping it for
      // one that carries the spin value to two decimals.
      return b.Replace("Side Spin        ", JK.BB("Side Spin  ({0,4:F2})", sideSpin));
    }

    protected override float UC() {
      return GK.EB(
        base.UC(),
        -2.1f,
        2.1f);
    }

    protected override float VC(GAD context) {
      return GK.WB(
        EB,
        16f,
        24f);
    }

    protected override NXB WC(GAD context, Vector3 target) {
      // A spin of exactly zero yields no spin effect at all rather than a zero-strength one.
      if (sideSpin == 0) {
        return null;
      }

      float speedFactor = GK.WB(
        EB,
        0.5f,
        0.9f);
      int fwdDir = GK.RB(target.x);
      float spinRandFactor = GK.WB(
        sideSpin,
        0.5f,
        0.9f);
      float ballDist = (context.VB - target).magnitude;
      float distLerp = GK.WB(
        ballDist / 9,
        1.5f,
        1f);
      // GK.RB of the target x may give 0, and forcing 1 keeps fwdAcc and mag from both collapsing
      // to zero.
      fwdDir = fwdDir == 0 ? 1 : fwdDir;

      var hs = 0.1f;
      var fwdAcc = (1.9f * speedFactor * fwdDir) * spinRandFactor;
      var mag = (0.6f * speedFactor * fwdDir) * spinRandFactor * distLerp;

      return new FWC(hs, mag, fwdAcc);
    }

    protected override Vector3 XC(GAD context) {
      float min = 3f;
      float max = BB - 0.3f;

      float posXVal = UC();
      float posZVal = Random.Range(min, max);

      var basePos = new Vector3(
        posXVal,
        2.498f,
        posZVal * -context.AC);
      return basePos;
    }
  }
}
