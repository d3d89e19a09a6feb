/*
 * Base for states run by a CLF parent: every hook is virtual and most do nothing, MB and NB pass
 * messages and players to the parent's UB and ZB, and TB asks the parent to switch states through
 * BC.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public abstract class PGF {
        protected readonly CLF AB;
        protected PGF(CLF parent) {
            AB = parent;
        }

        public virtual void JB() { }
        public virtual void KB() { }
        public virtual void LB(string nickName) { }
        public virtual void MB(NDG message) { AB.UB(message); }
        public virtual void NB(HOE[] players) { AB.ZB(players); }
        public virtual void OB() { }
        public virtual void PB(string nickName) { }
        public virtual void QB() { }
        public virtual void RB(RCG beginTurn) { }
        public virtual void SB() { }

        protected void TB(PGF state) { AB.BC(state); }
    }
}
