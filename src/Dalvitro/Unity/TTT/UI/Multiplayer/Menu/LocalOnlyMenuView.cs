/*
 * View for the local multiplayer menu. OnPrepare creates and prepares the local lobby with
 * callbacks for aborting discovery and for pairing as host or guest, and OnDisplay shows the
 * lobby, then re-enables input. Pairing replaces the lobby with the matching host or guest
 * event-select screen, which is then prepared and displayed. Aborting discovery goes back through
 * the presenter. Input is disabled from preparation until the lobby finishes displaying, and again
 * when the lobby animates out or pairing completes.
 */
using System;
using JetBrains.Annotations;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Models.Domain;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;

namespace Dalvitro.Unity.TTT.UI.Multiplayer.Menu
{
    [PublicAPI]
    public class LocalOnlyMenuView : View<LocalOnlyMenuPresenter>, IMenu, ILocalOnlyMenuPresentable
    {
        private readonly IBackButton backButton;
        private readonly IPlayer player1;
        private readonly IPlayerCard playerCard;
        private readonly IMultiplayerScreenFactory screenFactory;
        private IView eventSelect;
        private ILocalLobbyScreen lobby;

        public LocalOnlyMenuView(IMultiplayerScreenFactory screenFactory, LocalOnlyMenuPresenter presenter, IPlayer player1, IPlayerCard playerCard,
            IBackButton backButton) : base(presenter)
        {
            this.screenFactory = screenFactory;
            this.player1 = player1;
            this.playerCard = playerCard;
            this.backButton = backButton;
            // Registers this view with the presenter, so the presenter's View refers to this
            // instance.
            presenter.View = this;
        }

        public void AnimateOut(Action oc)
        {
            this.DisableInput();
            this.lobby.AnimateDialogueOut(oc);
        }

        public void DisplayForDirectAccess(Action oc)
        {
            this.OnDisplay(oc);
        }

        public void DisplayOnlineLobbyForDirectAccess(Action oc)
        {
            // Shows the local lobby exactly as DisplayForDirectAccess does.
            this.DisplayForDirectAccess(oc);
        }

        protected override void OnDisplay(Action oc)
        {
            this.lobby.Display(() =>
            {
                // oc runs before input is re-enabled, inside the lobby's completion callback.
                oc();
                this.EnableInput();
            });
        }

        protected override void OnDispose()
        {
            // eventSelect stays null unless pairing happened, and lobby stays null if OnPrepare
            // never ran.
            this.lobby.DisposeIfNotNull();
            this.eventSelect.DisposeIfNotNull();
        }

        protected override void OnPrepare()
        {
            this.DisableInput();
            this.lobby =
                this.screenFactory.CreateLocalLobby(this.player1, this.playerCard, this.backButton, this.OnDiscoveryAborted,
                    this.OnPairedAsHost, this.OnPairedAsGuest);
            this.lobby.Prepare();
        }

        private void OnDiscoveryAborted()
        {
            this.presenter.OnBackRequested();
        }

        private void OnPairedAsGuest(IGuestSession session)
        {
            this.DisableInput();
            // The lobby is discarded before the guest event-select screen is created and shown.
            this.lobby.DisposeIfNotNull();
            this.eventSelect = this.screenFactory.CreateEventSelectGuest(session);
            this.eventSelect.PrepareAndDisplay();
        }

        private void OnPairedAsHost(IHostSession session)
        {
            this.DisableInput();
            this.lobby.DisposeIfNotNull();
            // isRematch is false because this path is a fresh pairing from the lobby.
            this.eventSelect = this.screenFactory.CreateEventSelectHost(session, isRematch: false);
            this.eventSelect.PrepareAndDisplay();
        }
    }
}
