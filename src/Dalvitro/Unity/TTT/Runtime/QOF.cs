/*
 * Coordinates the multiplayer menu flow between a mode-select screen, a local or online lobby, and
 * an event-select screen for host or guest, all made by the screen factory. Moving on disposes the
 * screen being left through IJ.AB or Dispose. Most public methods call FQ first, then create
 * screens and chain their show and hide steps with KC. The view gets this object as RD. Lobby
 * callbacks return control here when a player joins or the lobby closes.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using Dalvitro.Unity.TTT.Multiplayer;
    using System;
    using Lanrimex.Core;
    using Lanrimex.Unity.Core;

    public sealed class QOF : KVE<ROF>, AGB, NOF, ZDB, QCB, IDisposable
    {
        private readonly UCB userData;
        private readonly HEB matchmaker;
        private readonly WGB connection;
        private readonly DHB screenFactory;
        private readonly ERF texts;
        /// <summary>
        /// Set when a host or guest joins and disposed only in FR.
        /// </summary>
        private QCB eventSelect;
        private XFB lobby;
        /// <summary>
        /// Null after KU or MU; CP, NP and MS dereference it, so they need one created by NS or LU.
        /// </summary>
        private BGB modeSelect;

        public QOF(DHB screenFactory, ROF view, HEB matchmaker, WGB connection, UCB userData, ERF texts) : base(view)
        {
            this.screenFactory = screenFactory;
            this.matchmaker = matchmaker;
            this.connection = connection;
            this.userData = userData;
            this.texts = texts;
            view.RD = this;
        }

        public void CP(Action onDone)
        {
            this.FQ();
            this.modeSelect.CP(onDone);
        }

        public void DS()
        {
            this.FQ();
            // The fade and dialog are captured by the callbacks below. The button callback fades
            // out, runs HBB on the dialog, then disposes it and calls GQ.
            BPD.APD fade = BPD.BB(0f, 0.4f, 0.9f, 14f, null, null);
            MKF dialog = MKF.XR(16, 10, new EVF(), null, null, null, 15f, "Dialogue");
            JWF title = this.texts.RB;
            string key = title.IB;
            JWF bodyText = this.texts.QB;
            string text = bodyText.IB;
            bool useButtonText = false;
            FVF dialogInfo = new FVF(key, text, delegate {
                fade.CB(0f, 0.4f);
                dialog.HBB(delegate {
                    dialog.Dispose();
                    this.GQ();
                });
            }, new float?(FG.BB(FG.BB(550f))), useButtonText, null, null);
            // The second callback calls JBB on the dialog and WB(0f) on TR.MB.GD().
            dialog.HW(dialogInfo, delegate {
                dialog.JBB(null);
                TR.MB.GD().WB(0f);
            });
        }

        public void JQ(Action onDone)
        {
            this.FQ();
            // Unlike MU, this leaves modeSelect untouched and shows the lobby through IQ with the
            // caller's onDone.
            ZFB zfb = this.screenFactory.CreateOnlineLobby(this.userData, this.matchmaker, this.connection, new Action(this.OnLobbyClosed), new Action<RHB>(this.OnHostJoined), new Action<QHB>(this.OnGuestJoined), MD.DB<FBB>());
            this.lobby = zfb;
            zfb.IQ(onDone);
        }

        public void KU()
        {
            this.FQ();
            this.lobby = this.screenFactory.CreateLocalLobby(this.matchmaker, this.connection, this.userData, new Action(this.OnLobbyClosed), new Action<RHB>(this.OnHostJoined), new Action<QHB>(this.OnGuestJoined));
            // The lobby is created up front. The chain runs modeSelect.CP, disposes and clears
            // modeSelect, and only then calls lobby.TO.
            KC.EB(new Action<Action>(this.modeSelect.CP)).GB(new Action(this.DisposeModeSelectForLocal)).GB(new Action<Action>(this.lobby.TO)).FB(null);
        }

        public void LU()
        {
            this.FQ();
            // Drops the lobby and rebuilds mode select, whose TO completes into base GQ.
            IJ.AB(this.lobby);
            this.modeSelect = this.screenFactory.CreateModeSelect(this.userData, new Action(this.YE.QH), new Action(this.YE.RH), new Action(this.YE.YF));
            this.modeSelect.TO(new Action(base.GQ));
        }

        public void MU()
        {
            this.FQ();
            this.lobby = this.screenFactory.CreateOnlineLobby(this.userData, this.matchmaker, this.connection, new Action(this.OnLobbyClosed), new Action<RHB>(this.OnHostJoined), new Action<QHB>(this.OnGuestJoined), MD.DB<FBB>());
            KC.EB(new Action<Action>(this.modeSelect.CP)).GB(new Action(this.DisposeModeSelectForOnline)).GB(new Action<Action>(this.lobby.TO)).FB(null);
        }

        public void NP(Action onDone)
        {
            this.FQ();
            this.modeSelect.NP(onDone);
        }

        private void OnLobbyClosed()
        {
            IJ.AB(this.lobby);
            // Disposes the lobby before handing control to YE.PH.
            this.YE.PH();
        }

        private void OnGuestJoined(QHB guest)
        {
            this.FQ();
            IJ.AB(this.lobby);
            this.eventSelect = this.screenFactory.CreateEventSelectGuest(guest);
            this.eventSelect.TO(null);
        }

        private void OnHostJoined(RHB host)
        {
            this.FQ();
            IJ.AB(this.lobby);
            // The host variant passes false as the second argument.
            this.eventSelect = this.screenFactory.CreateEventSelectHost(host, false);
            this.eventSelect.TO(null);
        }

        protected override void MS(Action onDone)
        {
            // GQ runs after RO completes and before the caller's onDone.
            this.modeSelect.RO(delegate {
                this.GQ();
                onDone();
            });
        }

        protected override void FR()
        {
            // Disposes all three screens this object may hold.
            IJ.AB(this.modeSelect);
            IJ.AB(this.lobby);
            IJ.AB(this.eventSelect);
        }

        protected override void NS()
        {
            // Uses the same callbacks as LU, but shows through SO with no completion.
            this.modeSelect = this.screenFactory.CreateModeSelect(this.userData, new Action(this.YE.QH), new Action(this.YE.RH), new Action(this.YE.YF));
            this.modeSelect.SO(null);
        }

        private void DisposeModeSelectForLocal()
        {
            this.modeSelect.Dispose();
            this.modeSelect = null;
        }

        private void DisposeModeSelectForOnline()
        {
            this.modeSelect.Dispose();
            this.modeSelect = null;
        }
    }
}
