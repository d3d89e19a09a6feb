/*
 * Draws the image-section text from NUC info. The header joins texts.GB.IB and info.EB, then two
 * labels are drawn, and the two values info.DB and info.FB line up in one column at y 255 and 265.
 */
namespace Dalvitro.Unity.TTT.Runtime {
  public sealed class ZWE : AVC {
    private readonly NUC info;

    private readonly TDF texts;

    public ZWE(NUC i, TDF n) {
      info = i;
      texts = n;
    }

    public void CB(OD i, UnityEngine.Material n) {
      string o = XJ.BB("{0} {1}", new object[]{texts.GB.IB, info.EB});
      RWE.NB(o, i, default(System.Nullable<IG>));
      YHC p = RWE.AB(texts.AB.IB, i, default(System.Nullable<IG>));
      YHC q = RWE.KB(texts.HB.IB, i, default(System.Nullable<IG>));
      float r = GetValueColumnX(p, q);
      RWE.BB(info.DB, i, new System.Nullable<IG>(new IG(r, (float)OG.BB(OG.BB(255f)))));
      RWE.LB(info.FB, i, new System.Nullable<IG>(new IG(r, (float)OG.BB(OG.BB(265f)))));
    }

    /// <summary>
    /// The column starts at i's GM plus the larger CN.DB of the two labels plus the scaled 20. For
    /// example, GM 100 with CN.DB values 80 and 120 gives 220 plus that gap.
    /// </summary>
    private static float GetValueColumnX(YHC i, YHC n) {
      float o;
      MK p = i.CN;
      o = System.Math.Max(p.DB, n.CN.DB);
      return ((QD)i).GM + o + (float)NG.BB(NG.BB(20f));
    }
  }
}
