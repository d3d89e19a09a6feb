/*
 * Guest-side state machine owned by a UNF. It builds one instance of each XIF state, starts in
 * NNF, and each public method switches to one fixed state. ChangeState sets KB and then calls DB
 * on it; unlike JNF, it calls nothing on the state being left. PB and QB store the start message
 * on the target state before switching, so its DB can read it. The method letters differ from JNF:
 * here MB leads to leaving and NB to disconnected, while in JNF MB is disconnected and RB is
 * leaving.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class HNF
    {
        private UNF controller;

        private readonly MNF disconnectConfirmState;

        private readonly YIF leavingState;

        private readonly ONF disconnectedState;

        private readonly PNF opponentQuitState;

        private readonly QNF miniGameStartState;

        private readonly ZIF eventStartState;

        private readonly RNF selectionState;

        /// <summary>
        /// Starts as an NNF that is not among the readonly fields, so no method can switch back to
        /// it.
        /// </summary>
        private XIF currentState;

        public UNF JB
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

        public XIF KB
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
            this.ChangeState(this.leavingState);
        }

        public void NB()
        {
            this.ChangeState(this.disconnectedState);
        }

        public void OB()
        {
            this.ChangeState(this.opponentQuitState);
        }

        public void PB(GUE message)
        {
            this.miniGameStartState.OB = message;
            this.ChangeState(this.miniGameStartState);
        }

        public void QB(NNE message)
        {
            this.eventStartState.OB = message;
            this.ChangeState(this.eventStartState);
        }

        public void RB()
        {
            this.ChangeState(this.selectionState);
        }

        private void ChangeState(XIF state)
        {
            this.KB = state;
            this.KB.DB();
        }

        public HNF(UNF controller)
        {
            this.JB = controller;
            this.disconnectConfirmState = new MNF(this);
            this.leavingState = new YIF(this);
            this.disconnectedState = new ONF(this);
            this.opponentQuitState = new PNF(this);
            this.miniGameStartState = new QNF(this);
            this.eventStartState = new ZIF(this);
            this.selectionState = new RNF(this);
            this.KB = new NNF(this);
        }
    }
}
