/*
 * Host-side state machine owned by an XNF, with one AJF instance per state and TNF as the starting
 * state. Every switch goes through ChangeState, which calls EB on the state being left, sets KB,
 * then calls DB on the new state; GOF relies on this to clear its message. PB and QB store the
 * start message on the target state before switching, so its DB can use it. Method letters map
 * differently from HNF: MB goes to disconnected and RB to leaving.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class JNF
    {
        private XNF controller;

        private readonly SNF disconnectConfirmState;

        private readonly BJF leavingState;

        private readonly DOF disconnectedState;

        private readonly FOF selectionState;

        private readonly EOF opponentQuitState;

        private readonly GOF miniGameStartState;

        private readonly CJF eventStartState;

        private AJF currentState;

        public XNF JB
        {
            get
            {
                return this.controller;
            }
            private set
            {
                this.controller = value;
            }
        }

        public AJF KB
        {
            get
            {
                return this.currentState;
            }
            private set
            {
                this.currentState = value;
            }
        }

        public void LB()
        {
            this.ChangeState(this.disconnectConfirmState);
        }

        public void MB()
        {
            this.ChangeState(this.disconnectedState);
        }

        public void NB()
        {
            this.ChangeState(this.selectionState);
        }

        public void OB()
        {
            this.ChangeState(this.opponentQuitState);
        }

        public void PB(GUE message)
        {
            this.miniGameStartState.PB = message;
            this.ChangeState(this.miniGameStartState);
        }

        public void QB(NNE message)
        {
            this.eventStartState.PB = message;
            this.ChangeState(this.eventStartState);
        }

        public void RB()
        {
            this.ChangeState(this.leavingState);
        }

        private void ChangeState(AJF state)
        {
            // On the first switch this is the TNF set in the constructor, so KB is never null
            // here.
            this.KB.EB();
            this.KB = state;
            this.KB.DB();
        }

        public JNF(XNF controller)
        {
            this.JB = controller;
            this.disconnectConfirmState = new SNF(this);
            this.leavingState = new BJF(this);
            this.disconnectedState = new DOF(this);
            this.selectionState = new FOF(this);
            this.opponentQuitState = new EOF(this);
            this.miniGameStartState = new GOF(this);
            this.eventStartState = new CJF(this);
            this.KB = new TNF(this);
        }
    }
}
