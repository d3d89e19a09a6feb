/*
 * Builds the details model for an RIC event: title text at a fixed position, a ZWE image section,
 * shared fields, then the description.
 */
namespace Dalvitro.Unity.TTT.Runtime {
  public sealed class AXE : YWE {
    public AXE(NUC i, TDF n) {
      set_RB(n.FB.IB);
      set_SB(MG.CB(new MG(208f, 105f)));
      set_MB(new ZWE(i, n));
    }

    public static AXE XB(RIC i, TDF n) {
      AXE p = new AXE(new NUC(){DB = NGD.NC(((FIC)i).WB).DD, EB = i.GC, FB = i.HC}, n);
      YWE.LB(i, p);
      p.set_NB(i.FC);
      return p;
    }
  }
}
