/*
 * A state whose LM hands UJ.BB the HZ returned by XP's SK, built from HD.get_EL(), both players,
 * their two totals read as in TDE.ShowResult, and EQ, FQ and DQ.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace Dalvitro.Unity.TTT.Multiplayer.Common
{
    public sealed class RDE : DCE
    {
        public RDE(WEE state) : base(state)
        {
        }

        protected override void LM()
        {
            UJ.BB<HZ>(get_XP().SK(HD.get_EL(), get_VP().get_PN(), get_VP().get_QN(), get_VP().get_PN().get_QB().get_DB(), get_VP().get_QN().get_QB().get_BB(), EQ, FQ, DQ), this);
        }

        protected override void JM()
        {
            // The base JM runs before the other two calls.
            base.JM();
            LHB.IHB.WGB.BB();
            BO(new XKB());
        }
    }
}
