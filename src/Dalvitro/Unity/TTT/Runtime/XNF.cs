/*
 * Host-side controller that owns a JNF. It forwards back, disconnect and opponent-quit events to
 * the current state. KH and NH ask the view for panels, and LH and MH start a game through the
 * current state. PD gives SendSelection to the connection's RC with the ZD lifetime and enters the
 * selection state when connection.CC is true; otherwise it enters the disconnected state.
 * SendSelection wraps the view's KQ in a BTE, the message type the guest's INF handles. hostFlag
 * is fixed at construction and passed to both start paths.
 */
using System;

using Dalvitro;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Multiplayer;

using Lanrimex.Core;
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class XNF : VGC<YNF>
    {
        private readonly JNF stateMachine;

        private readonly bool hostFlag;

        private readonly XIB connection;

        private RHB session;

        public RHB CH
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

        public void JH()
        {
            this.stateMachine.KB.CB();
        }

        public void DH()
        {
            GQB.EB("Event Select");
            this.connection.HC(new uint?(15000u));
        }

        public void KH()
        {
            GQB.EB("Mini Game Select");
            // The opponent name comes from CH.RB.OB and goes to the view's AU, which builds the
            // mini game panel.
            string opponentName = this.CH.RB.OB;
            this.RD.AU(opponentName);
        }

        public void LH()
        {
            GQB.BB();
            // SendSelection is passed to XC before the state builds the game and start message; MH
            // follows the same order.
            this.connection.XC(new Action<XIB>(this.SendSelection));
            this.stateMachine.KB.JB(this.hostFlag);
        }

        public void MH(MFB choice)
        {
            GQB.BB();
            this.connection.XC(new Action<XIB>(this.SendSelection));
            this.stateMachine.KB.IB(choice, this.hostFlag);
        }

        public void FH()
        {
            GQB.BB();
            this.CH.TB();
        }

        public void NH()
        {
            GQB.EB("Versus Config");
            this.RD.BU(this.CH);
        }

        protected override void PD()
        {
            if (this.connection.CC)
            {
                this.connection.RC(new Action<XIB>(this.SendSelection), this.ZD);
                this.stateMachine.NB();
            }
            else
            {
                this.stateMachine.MB();
            }
        }

        private void SendSelection(XIB target)
        {
            // KQ reads the view's current panel, so the sent BTE reflects whichever panel is
            // current when SendSelection runs.
            JGB selection = this.RD.KQ;
            BTE message = new BTE(selection);
            target.OC(message);
        }

        private void OnDisconnected(NFE message)
        {
            this.stateMachine.KB.FB();
        }

        private void OnOpponentQuit(NQE message)
        {
            // Passes its own handler to WC before notifying the state, after the constructor gave
            // it to QC.
            this.connection.WC<NQE>(new Action<NQE>(this.OnOpponentQuit));
            this.stateMachine.KB.GB();
        }

        public XNF(RHB session, bool hostFlag) : base(false)
        {
            this.hostFlag = hostFlag;
            this.CH = session;
            this.connection = session.OB;
            this.stateMachine = new JNF(this);
            this.BE<NFE>(new Action<NFE>(this.OnDisconnected));
            this.connection.QC<NQE>(new Action<NQE>(this.OnOpponentQuit), this.ZD);
        }
    }
}
