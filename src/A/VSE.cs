/*
 * Presents the mode select screen and the lobbies reached from it, swapping one view for the next
 * as the controller and the lobbies report back. Each public entry point begins with base.WI, and
 * XI is called from completion callbacks such as the dialog's close and AK. Moving to a lobby runs
 * the mode select's YI, disposes it, then opens the lobby. Closing a lobby goes to the
 * controller's QE, and joining or hosting replaces the lobby with a guest or host event select. BK
 * releases the mode select, the lobby and the event select through SJ.AB.
 */
namespace A
{
    using Dalvitro.Unity.TTT.Runtime;
    using System;

    public sealed class VSE : TKE<WSE>, OX, SSE, VV, NV, IDisposable
    {
        private readonly JKD settings;
        private readonly YV profiles;
        private readonly NY lobbyService;
        private readonly UY viewFactory;
        private readonly LWE texts;
        private NV eventSelect;
        private LX lobby;
        private QX modeSelect;

        public VSE(UY viewFactory, WSE controller, YV profiles, NY lobbyService, JKD settings, LWE texts) : base(controller)
        {
            this.viewFactory = viewFactory;
            this.profiles = profiles;
            this.lobbyService = lobbyService;
            this.settings = settings;
            this.texts = texts;
            // Registers this as the controller's YC, so the controller's methods can drive these
            // screens.
            controller.YC = this;
        }

        public void YI(Action onDone)
        {
            base.WI();
            this.modeSelect.YI(onDone);
        }

        public void BJ(Action onDone)
        {
            base.WI();
            this.modeSelect.BJ(onDone);
        }

        public void CJ(Action onDone)
        {
            base.WI();
            // CJ shows an online lobby directly with AJ, without dismissing the mode select first
            // as ML does.
            NX onlineLobby = this.viewFactory.CreateOnlineLobby(this.settings, this.profiles, this.lobbyService, new Action(this.OnLobbyClosed), new Action<HZ>(this.OnHosting), new Action<GZ>(this.OnJoinedAsGuest), OD.DB<NU>());
            this.lobby = onlineLobby;
            onlineLobby.AJ(onDone);
        }

        public void RJ()
        {
            base.WI();
            // The offline dialog takes its title from texts.MB.LB and its message from
            // texts.LB.LB. Confirming fades the overlay with CB and closes the dialog with RY,
            // then disposes the dialog and calls XI.
            HLD.GLD overlay = HLD.BB(0f, 0.4f, 0.9f, 14f, null, null);
            SOE dialog = SOE.RQ(16, 10, new LAF(), null, null, null, 15f, "Dialogue");
            string title = this.texts.MB.LB;
            string message = this.texts.LB.LB;
            MAF content = new MAF(title, message, () =>
            {
                overlay.CB(0f, 0.4f);
                dialog.RY(() =>
                {
                    dialog.Dispose();
                    this.XI();
                });
            }, 15f, null, false, null, null);
            dialog.SU(content, () =>
            {
                dialog.UY(null);
                CS.MB.GD().WB(0f);
            });
        }

        public void KL()
        {
            base.WI();
            this.lobby = this.viewFactory.CreateLocalLobby(this.profiles, this.lobbyService, this.settings, new Action(this.OnLobbyClosed), new Action<HZ>(this.OnHosting), new Action<GZ>(this.OnJoinedAsGuest));
            // The chain runs the mode select's YI first, then disposes and nulls it, then runs the
            // new lobby's TI. The YI delegate is bound to the mode select instance here, so
            // nulling the field later does not change it.
            MC.EB(new Action<Action>(this.modeSelect.YI)).GB(new Action(this.ReleaseModeSelectForLocal)).GB(new Action<Action>(this.lobby.TI)).FB(null);
        }

        public void LL()
        {
            base.WI();
            SJ.AB(this.lobby);
            // The three callbacks go to the controller's RE, TE and PE.
            this.modeSelect = this.viewFactory.CreateModeSelect(this.settings, new Action(this.CC.RE), new Action(this.CC.TE), new Action(this.CC.PE));
            // TI completes with base.XI, pairing with the WI call above.
            this.modeSelect.TI(new Action(base.XI));
        }

        public void ML()
        {
            base.WI();
            this.lobby = this.viewFactory.CreateOnlineLobby(this.settings, this.profiles, this.lobbyService, new Action(this.OnLobbyClosed), new Action<HZ>(this.OnHosting), new Action<GZ>(this.OnJoinedAsGuest), OD.DB<NU>());
            MC.EB(new Action<Action>(this.modeSelect.YI)).GB(new Action(this.ReleaseModeSelectForOnline)).GB(new Action<Action>(this.lobby.TI)).FB(null);
        }

        private void OnLobbyClosed()
        {
            SJ.AB(this.lobby);
            // Closing a lobby goes back through the controller's QE rather than calling LL
            // directly.
            this.CC.QE();
        }

        private void OnJoinedAsGuest(GZ session)
        {
            base.WI();
            // Both join paths dispose the lobby before creating the event select, so the two are
            // never held together.
            SJ.AB(this.lobby);
            this.eventSelect = this.viewFactory.CreateEventSelectGuest(session);
            this.eventSelect.TI(null);
        }

        private void OnHosting(HZ session)
        {
            base.WI();
            SJ.AB(this.lobby);
            this.eventSelect = this.viewFactory.CreateEventSelectHost(session, false);
            this.eventSelect.TI(null);
        }

        protected override void AK(Action onDone)
        {
            // The mode select's RI runs first; XI and then the caller's onDone follow once it
            // finishes.
            this.modeSelect.RI(() =>
            {
                this.XI();
                onDone();
            });
        }

        protected override void BK()
        {
            SJ.AB(this.modeSelect);
            SJ.AB(this.lobby);
            SJ.AB(this.eventSelect);
        }

        protected override void CK()
        {
            // CK builds the first mode select with the same controller callbacks as LL and shows
            // it with SI rather than TI.
            this.modeSelect = this.viewFactory.CreateModeSelect(this.settings, new Action(this.CC.RE), new Action(this.CC.TE), new Action(this.CC.PE));
            this.modeSelect.SI(null);
        }

        private void ReleaseModeSelectForLocal()
        {
            // The field is nulled after disposal, so BK later receives null instead of the
            // disposed view.
            this.modeSelect.Dispose();
            this.modeSelect = null;
        }

        private void ReleaseModeSelectForOnline()
        {
            this.modeSelect.Dispose();
            this.modeSelect = null;
        }
    }
}
