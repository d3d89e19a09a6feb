/*
 * Builds ZME details for an EAC: the SMC values read from it feed a GNE set as MB, and LB then
 * receives both.
 */
namespace Dalvitro.Unity.TTT.Runtime {
  public sealed class HNQ : ZME {
    public HNQ(SMC i, URE n) {
      set_RB(n.get_JB().get_LB());
      set_SB(UG.CB(new UG(204f, -10f)));
      set_MB(new GNE(i, n));
    }
    public static HNQ XB(EAC i, URE n) {
      var details = new HNQ(new SMC { DB = WYC.FC(((QZB)i).WB).WC, EB = i.RC, FB = BRB.ID(i.SC).PC }, n);
      LB(i, details);
      return details;
    }
  }
}
