/*
 * A state machine that holds one instance of each of seven states, created once and reused, plus
 * an initial ASE that stays current until the first transition. Each public method moves to one
 * state. PB and QB first store the incoming message on the target state, so the message is there
 * when that state's DB runs. Every state receives this machine in its constructor.
 */
namespace A
{
    public sealed class QRE
    {
        private ESE owner;
        private FNE current;
        private readonly ZRE startState;
        private readonly GNE connectedState;
        private readonly KSE waitingState;
        private readonly MSE disconnectedState;
        private readonly LSE leftState;
        private readonly NSE matchState;
        private readonly HWE eventState;

        public QRE(ESE owner)
        {
            this.JB = owner;
            this.startState = new ZRE(this);
            this.connectedState = new GNE(this);
            this.waitingState = new KSE(this);
            this.disconnectedState = new MSE(this);
            this.leftState = new LSE(this);
            this.matchState = new NSE(this);
            this.eventState = new HWE(this);
            // ASE is current from the start, so the first SetState calls ASE's EB.
            this.KB = new ASE(this);
        }

        public void LB()
        {
            this.SetState(this.startState);
        }

        public void MB()
        {
            this.SetState(this.waitingState);
        }

        public void NB()
        {
            this.SetState(this.disconnectedState);
        }

        public void OB()
        {
            this.SetState(this.leftState);
        }

        public void PB(DJE message)
        {
            this.matchState.PB = message;
            this.SetState(this.matchState);
        }

        public void QB(LCE message)
        {
            this.eventState.PB = message;
            this.SetState(this.eventState);
        }

        public void RB()
        {
            this.SetState(this.connectedState);
        }

        public ESE JB
        {
            get
            {
                return this.owner;
            }
            private set
            {
                this.owner = value;
            }
        }

        public FNE KB
        {
            get
            {
                return this.current;
            }
            private set
            {
                this.current = value;
            }
        }

        private void SetState(FNE state)
        {
            // The old state's EB runs before KB changes and the new state's DB runs after it, so a
            // transition made from inside DB exits the state that made it.
            this.KB.EB();
            this.KB = state;
            this.KB.DB();
        }
    }
}
