/*
 * Guest-side controller that owns an HNF. Its constructor registers handlers for disconnect,
 * opponent quit, mini game start and event start, and each handler forwards to the current state.
 * PD creates the INF selection listener with the view in RD and enters selection when
 * connection.CC is true; otherwise it reports a disconnect to the current state. Each start or
 * quit handler passes itself to WC before notifying the state, after QC received it in the
 * constructor.
 */
using System;

using Dalvitro.Unity.TTT.Multiplayer;

using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class UNF : VGC<VNF>
    {
        private readonly HNF stateMachine;

        private readonly XIB connection;

        private INF selectionListener;

        private QHB session;

        public QHB CH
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

        public void DH()
        {
            this.connection.HC(new uint?(15000u));
        }

        public void EH()
        {
            // Reached through the back button and through the NDB callback that WNJ's constructor
            // registers.
            this.stateMachine.KB.HB();
        }

        public void FH()
        {
            this.CH.TB();
        }

        private void OnDisconnected(NFE message)
        {
            this.stateMachine.KB.GB();
        }

        private void OnMiniGameStart(GUE message)
        {
            // selectionListener is created only in PD's connected branch.
            this.selectionListener.DB();
            this.connection.WC<GUE>(new Action<GUE>(this.OnMiniGameStart));
            this.stateMachine.KB.EB(message);
        }

        private void OnEventStart(NNE message)
        {
            this.selectionListener.DB();
            this.connection.WC<NNE>(new Action<NNE>(this.OnEventStart));
            this.stateMachine.KB.FB(message);
        }

        private void OnOpponentQuit(NQE message)
        {
            this.connection.WC<NQE>(new Action<NQE>(this.OnOpponentQuit));
            this.stateMachine.KB.IB();
        }

        protected override void PD()
        {
            if (this.connection.CC)
            {
                // RD is the view that WNJ's constructor assigns to this controller.
                this.selectionListener = new INF(this.CH, this.ZD, this.RD);
                this.stateMachine.RB();
            }
            else
            {
                // If the state is still NNF, this reaches HNF.NB, the disconnected state.
                this.stateMachine.KB.GB();
            }
        }

        public UNF(QHB session) : base(false)
        {
            this.CH = session;
            this.connection = session.OB;
            this.stateMachine = new HNF(this);
            this.BE<NFE>(new Action<NFE>(this.OnDisconnected));
            this.connection.QC<NQE>(new Action<NQE>(this.OnOpponentQuit), this.ZD);
            this.connection.QC<GUE>(new Action<GUE>(this.OnMiniGameStart), this.ZD);
            this.connection.QC<NNE>(new Action<NNE>(this.OnEventStart), this.ZD);
        }
    }
}
