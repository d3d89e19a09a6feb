/*
 * Controls a multiplayer match results screen. The constructor stores the data and three
 * callbacks, creates the TMF screen with itself, subscribes four message handlers and calls GQB.EB
 * with "Multiplayer Match Results". Most public methods forward to screen.DB. Both exits call
 * GQB.BB before running their Action, and incoming messages switch the screen state.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class TPF : VGC<MLF>
    {
        private readonly TMF screen;

        private readonly Action secondaryExit;

        private readonly Action primaryExit;

        private readonly Action followUp;

        public XIB WH
        {
            get;
            private set;
        }

        public PHB CH
        {
            get;
            private set;
        }

        public TPF(PHB data, Action primaryExit, Action followUp, Action secondaryExit)
            : base(true)
        {
            CH = data;
            WH = data.OB;
            this.primaryExit = primaryExit;
            this.followUp = followUp;
            this.secondaryExit = secondaryExit;
            screen = new TMF(this);
            BE<DS>(OnDsReceived);
            BE<NFE>(OnNfeReceived);
            // NQE and FSE subscribe through WH.QC with ZD, while DS and NFE use BE.
            WH.QC<NQE>(OnNqeReceived, ZD);
            WH.QC<FSE>(OnFseReceived, ZD);
            GQB.EB("Multiplayer Match Results");
        }

        public void XH()
        {
            screen.DB.JB();
        }

        public void YH()
        {
            GQB.BB();
            secondaryExit();
        }

        public void ZH()
        {
            GQB.BB();
            primaryExit();
        }

        public void AI()
        {
            screen.DB.NB();
        }

        public void BI()
        {
            screen.DB.PB();
        }

        public void CI()
        {
            RD.RT();
            followUp();
        }

        public void DI(ushort value)
        {
            // The value is stored on CH.QB, passed to RD.TT and sent as a GTE through WH.
            CH.QB.SB = value;
            RD.TT(value);
            WH.OC(new GTE(value));
        }

        public void DG()
        {
            screen.DB.OB();
        }

        private void OnNfeReceived(NFE message)
        {
            // Unsubscribes itself first, so only the first NFE reaches screen.DB.MB.
            CE<NFE>(OnNfeReceived);
            screen.DB.MB();
        }

        private void OnNqeReceived(NQE message)
        {
            screen.DB.QB();
        }

        private void OnDsReceived(DS message)
        {
            RD.UT(message.XB);
        }

        private void OnFseReceived(FSE message)
        {
            screen.DB.RB();
        }
    }
}
