/*
 * Builds ZME details for an FAC: the TMC values read from it feed an INQ set as MB, and LB then
 * receives both.
 */
namespace Dalvitro.Unity.TTT.Runtime {
  public sealed class JNE : ZME {
    public JNE(TMC i, URE n) {
      set_RB(n.get_LB().get_LB());
      set_SB(UG.CB(new UG(204f, 0f)));
      set_MB(new INQ(i, n));
    }
    public static JNE XB(FAC i, URE n) {
      var details = new JNE(new TMC { EB = WYC.FC(((QZB)i).WB).WC, FB = i.UC, GB = i.VC, HB = i.WC }, n);
      LB(i, details);
      return details;
    }
  }
}
