/*
 * State machine that holds one current state in NQ and exposes the table, players, view and the
 * match's OB and PB, as WP and TT, for its states to use. Each public transition builds a new
 * state around this controller and passes it to RO, which ends the old state through YL, then
 * stores and enters the new one through VL; disposal ends the current state the same way. JN, KN
 * and LN leave three transitions to subclasses.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace A {
    public abstract class WEE : PN {
        XCE view = null;
        IFE players = null;

        BCE state = null;
        FY table;

        JBB channel;
        ZZ timer;
        AAB match;

        public XCE ST { get => view; private set => view = value; }

        public IFE VP { get => players; private set => players = value; }

        public JBB WP { get => channel; private set => channel = value; }

        public ZZ TT { get => timer; private set => timer = value; }

        public AAB EL { get => match; private set => match = value; }

        public BCE NQ { get => state; private set => state = value; }

        public FY XP { get => table; private set => table = value; }

        protected WEE(TC owner, AAB match, FY table, IFE players, XCE view) : base(owner) {
            XP = table;
            VP = players;
            ST = view;
            WP = match.OB;
            TT = match.PB;
            EL = match;
        }

        public void BL() {
            DDD.MP = new CCB();
            XP.BL(EL.TB);
        }

        public void UT() {
            RO(new GCE(this));
        }

        public void VT() {
            RO(new NFE(this));
        }

        public void WT() {
            RO(new QDE(this));
        }

        public void XT() {
            RO(new ECE(this));
        }

        public void YT() {
            RO(new RDE(this));
        }

        public void ZT() {
            RO(new SDE(this));
        }

        public void AU(string message) {
            RO(new FCE(this, message));
        }

        public void BU() {
            RO(new OFE(this));
        }

        public void CU() {
            RO(new EFE(this));
        }

        protected void RO(BCE next) {
            // The null check covers the first transition, when no state is set yet, and the old
            // state finishes exiting before the new one is stored and entered.
            NQ?.YL();

            NQ = next;
            NQ.VL();
        }

        protected override void EJ() {
            NQ?.YL();
        }

        public abstract void JN();

        public abstract void KN();

        public abstract void LN();
    }
}
