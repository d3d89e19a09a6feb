/*
 * Runs the wait for the other side of a session by listening on the session's connection for
 * leave, match and event messages and handing each one to the current state of its state machine,
 * which makes the next move. WC starts it. When the connection's CC is false it goes straight to
 * the disconnect path; otherwise it creates the wait view and enters the machine through RB. Each
 * message handler unsubscribes itself, so each message type is acted on once.
 */
namespace A
{
    using Dalvitro.Unity.TTT.Runtime;
    using System;

    public sealed class BSE : CYB<CSE>
    {
        private readonly ORE stateMachine;
        private readonly NAB connection;
        private PRE waitView;
        private GZ session;

        public BSE(GZ session) : base(false)
        {
            this.BE = session;
            this.connection = session.LB;
            this.stateMachine = new ORE(this);
            // Disconnects are registered through base.ID, while the three message types are
            // subscribed on the connection itself with base.GD passed along.
            base.ID<SWD>(new Action<SWD>(this.OnDisconnected));
            this.connection.QC<KFE>(new Action<KFE>(this.OnLeaveReceived), base.GD);
            this.connection.QC<DJE>(new Action<DJE>(this.OnMatchReceived), base.GD);
            this.connection.QC<LCE>(new Action<LCE>(this.OnEventReceived), base.GD);
        }

        public void CE()
        {
            this.connection.HC(0x3a98);
        }

        public void DE()
        {
            this.stateMachine.KB.HB();
        }

        public void EE()
        {
            this.BE.PB();
        }

        private void OnMatchReceived(DJE message)
        {
            // The match and event handlers both call DB on the wait view before forwarding the
            // message; the leave handler does not.
            this.waitView.DB();
            this.connection.WC<DJE>(new Action<DJE>(this.OnMatchReceived));
            this.stateMachine.KB.EB(message);
        }

        private void OnEventReceived(LCE message)
        {
            this.waitView.DB();
            this.connection.WC<LCE>(new Action<LCE>(this.OnEventReceived));
            this.stateMachine.KB.FB(message);
        }

        private void OnLeaveReceived(KFE message)
        {
            this.connection.WC<KFE>(new Action<KFE>(this.OnLeaveReceived));
            this.stateMachine.KB.IB();
        }

        private void OnDisconnected(SWD message)
        {
            this.stateMachine.KB.GB();
        }

        protected override void WC()
        {
            // A connection whose CC is false takes the same GB path as a disconnect, so no wait
            // view is created.
            if (!this.connection.CC)
            {
                this.stateMachine.KB.GB();
            }
            else
            {
                this.waitView = new PRE(this.BE, base.GD, base.YC);
                this.stateMachine.RB();
            }
        }

        public GZ BE
        {
            get
            {
                return this.session;
            }
            private set
            {
                this.session = value;
            }
        }
    }
}
