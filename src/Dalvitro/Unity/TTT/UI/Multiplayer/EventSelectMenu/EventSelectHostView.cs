/*
 * Host-side event-select screen for a multiplayer session, driven by its presenter. OnPrepare
 * builds an overlay group with a disconnect button, a network strength monitor and a voice chat
 * widget. It then creates the current child screen through createScreen, which defaults to event
 * type selection and can be replaced by StartWithMiniGames or StartWithVersus. DisplayMiniGames
 * and DisplayVersus swap in a new child screen mid-session, fading the widgets around the change.
 * Disconnect, lost-connection and opponent-quit popups are drawn above the child screen, and input
 * is disabled before every transition.
 */
using System;
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.TTT.EntryPoints;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Models.Domain;
using Dalvitro.Unity.TTT.Multiplayer;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers;
using Dalvitro.Unity.TTT.UI.Widget.StrengthMonitor;
using Dalvitro.Unity.TTT.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.UI.Multiplayer.EventSelectMenu
{
    public class EventSelectHostView : View<EventSelectHostPresenter>, IEventSelectHost, IEventSelectHostPresentable
    {
        /// <summary>
        /// Child screens sit at 10, above the overlay group at 1 and below the popups at 40 and 50.
        /// </summary>
        private const int childScreenZOrder = 10;

        private readonly ISession session;
        private readonly IMultiplayerScreenFactory screenFactory;

        /// <summary>
        /// Read only once, in OnPrepare. A StartWith call has to come before Prepare to change
        /// which screen is shown first.
        /// </summary>
        private Func<IEventSelectHostScreen> createScreen;
        private Widget.IDisconnectButton disconnectButton;
        private IDisconnectConfirm disconnectConfirm;
        private Fade.IModalToken fadeToken;
        private OverlayGroup instance;
        private ILostConnection lostConnection;
        private IOpponentQuit opponentQuit;
        private IEventSelectHostScreen screen;
        private StrengthMonitor strengthMonitor;
        private IVoiceChat voiceChat;

        public EventSelectHostView(ISession session, EventSelectHostPresenter presenter, IMultiplayerScreenFactory screenFactory) : base(presenter)
        {
            this.session = session;
            this.screenFactory = screenFactory;
            presenter.View = this;
            RegisterBackButtonAction(presenter.DisconnectRequested);
            // Default first screen: event type selection, whose two choices call back into the
            // presenter.
            createScreen = () => screenFactory.CreateEventTypeSelectHost(session, presenter.MiniGameRequested,
                                                                         presenter.VersusRequested);
        }

        /// <summary>
        /// Reports the data of whichever child screen is current, so it changes after
        /// DisplayMiniGames or DisplayVersus.
        /// </summary>
        public IEventSelectGuestScreenData ScreenData
        {
            get { return screen.ScreenData; }
        }

        /// <summary>
        /// Input stays disabled here. The confirm at 40 sits below the lost-connection and
        /// opponent-quit popups at 50.
        /// </summary>
        public void ConfirmDisconnect(Action onConfirmed, Action onCancelled)
        {
            DisableInput();
            disconnectConfirm = screenFactory.CreateDisconnectConfirm(onConfirmed, onCancelled);
            disconnectConfirm.ZOrder = 40;
            disconnectConfirm.PrepareAndDisplay();
        }

        public void DisplayMiniGames(string opponentName)
        {
            DisableInput();
            screen = CreateMiniGamesScreen(opponentName);
            DisplayScreen();
        }

        /// <summary>
        /// The parameter hides the session field. Players and connection type come from the host
        /// session passed in.
        /// </summary>
        public void DisplayVersus(IHostSession session)
        {
            DisableInput();
            screen = CreateVersusScreen(session.Player1, session.Player2, session.ConnectionType);
            DisplayScreen();
        }

        public void LostConnection()
        {
            DisableInput();
            // Choosing to leave from the lost-connection popup returns to the main menu.
            lostConnection = screenFactory.CreateLostConnection(false, session.ConnectionType, SwitchToMainMenu);
            lostConnection.ZOrder = 50;
            lostConnection.PrepareAndDisplay();
        }

        /// <summary>
        /// Fades out the modal fade that WaitingForP2 started, if it exists. Each chain step waits
        /// for the previous one's callback. The quit popup is prepared first. Any open disconnect
        /// confirm animates out before the popup appears, and the confirm is disposed just before
        /// the quit popup displays.
        /// </summary>
        public void P2Disconnected(string opponentName)
        {
            DisableInput();
            if (fadeToken != null)
            {
                fadeToken.FadeOutAndDispose(0f, 0.4f);
            }
            opponentQuit = screenFactory.CreateOpponentQuit(opponentName, false,
                                                            SwitchToMainMenu);
            opponentQuit.ZOrder = 50;
            Start.With(opponentQuit.Prepare)
                .Then(oc =>
                {
                    if (disconnectConfirm != null)
                    {
                        disconnectConfirm.AnimateOut(oc);
                        return;
                    }
                    oc();
                })
                .Then(oc =>
                {
                    disconnectConfirm.DisposeIfNotNull();
                    opponentQuit.Display(oc);
                })
                .Run();
        }

        public void StartWithMiniGames(string opponentName)
        {
            createScreen = () => CreateMiniGamesScreen(opponentName);
        }

        public void StartWithVersus(IHostSession session)
        {
            createScreen =
                () =>
                CreateVersusScreen(session.Player1, session.Player2, session.ConnectionType);
        }

        /// <summary>
        /// The static accessor is assigned before the level switch begins.
        /// presenter.ReturningToMainMenu is handed to the switch.
        /// </summary>
        public void SwitchToMainMenu()
        {
            DisableInput();
            MainMenuEntryPointBase.DirectAccessor = new MainMenuTableDirectAccess();
            SwitchLevel.To(Levels.MainMenu, presenter.ReturningToMainMenu);
        }

        public void SwitchToMultiplayerScene()
        {
            DisableInput();
            SwitchLevel.To(Levels.Multiplayer);
        }

        /// <summary>
        /// Hides the disconnect button and strength monitor. It slides voice chat back to y -52,
        /// the position OnPrepare gave it, and opens a modal fade that P2Disconnected later fades
        /// out over 0.4s.
        /// </summary>
        public void WaitingForP2()
        {
            DisableInput();
            screen.WaitingForPlayer2();
            disconnectButton.Hide();
            strengthMonitor.Hide();
            voiceChat.StopAllTweens();
            voiceChat.MoveTo(easeType: iTween.EaseType.linear, time: 0.5f, y: -(SY)52);
            fadeToken = Fade.GoModal(0f, 2f, 0.8f);
        }

        /// <summary>
        /// Voice chat tweens from its prepared y of -52 to 10. Input is enabled only after the
        /// child screen's Display completes, and then oc runs.
        /// </summary>
        protected override void OnDisplay(Action oc)
        {
            presenter.Displaying();
            disconnectButton.Display();
            strengthMonitor.Display();
            voiceChat.StopAllTweens();
            voiceChat.MoveTo(easeType: iTween.EaseType.linear, time: 0.5f, y: (SY)10);
            Start.With(screen.Display)
                 .Then(EnableInput)
                 .Then(oc)
                 .Run();
        }

        /// <summary>
        /// Each DisposeIfNotNull tolerates fields that were never assigned, for example popups that
        /// were never shown.
        /// </summary>
        protected override void OnDispose()
        {
            DeregisterBackButtonAction();
            fadeToken.DisposeIfNotNull();
            instance.DisposeIfNotNull();
            disconnectConfirm.DisposeIfNotNull();
            opponentQuit.DisposeIfNotNull();
            lostConnection.DisposeIfNotNull();
        }

        protected override void OnPrepare()
        {
            instance = new OverlayGroup("EventSelect", zOrder: 1);
            disconnectButton = Widget.DisconnectButton.Create(instance, presenter.DisconnectRequested);
            // The two points share an x and differ only in y, -15 and 61.
            strengthMonitor = new StrengthMonitor(disposeToken, instance, () => session.Network.NetworkStrength,
                                                  new Point(YScreen.Usable.Right - (SX)155, -(SY)15),
                                                  new Point(YScreen.Usable.Right - (SX)155, (SY)61));
            voiceChat =
                SL.Get<IScreenFactory>()
                  .TempWidgets.CreateVoiceChat(instance, presenter.Session.VoiceChatService);
            // Starts at y -52, which OnDisplay tweens to 10.
            voiceChat.Position = new Point(YScreen.width - (SX)278, -(SY)52);
            // The child screen is built here from whichever factory delegate is current.
            screen = createScreen();
            screen.ZOrder = childScreenZOrder;
            screen.Prepare();
        }

        /// <summary>
        /// Wiring VersusRequested in means the mini-game screen can switch to versus.
        /// </summary>
        private IMiniGameSelectHost CreateMiniGamesScreen(string opponentName)
        {
            return screenFactory.CreateMiniGameSelectHost(opponentName, presenter.VersusRequested,
                                                          presenter.PlayMiniGameRequested);
        }

        private IVersusConfigHost CreateVersusScreen(IMultiplayerHost p1Player, IPlayer p2Player,
                                                     ConnectionTypes connectionType)
        {
            // MiniGameRequested lets the versus screen switch back to mini-games.
            return screenFactory.CreateVersusConfigHost(p1Player, p2Player, connectionType,
                                                        presenter.MiniGameRequested, presenter.PlayVersusRequested);
        }

        /// <summary>
        /// Assumes screen has already been replaced. Waits 0.3s, then fades the widgets out over
        /// 0.1s while the new screen prepares. After the screen displays, input is enabled and the
        /// widgets fade in over 0.3s. The last step never calls its callback, so the chain ends
        /// there.
        /// </summary>
        private void DisplayScreen()
        {
            screen.ZOrder = childScreenZOrder;
            Start.Wait(0.3f)
                 .Then(oc =>
                 {
                     disconnectButton.FadeOut(0.1f);
                     strengthMonitor.FadeOut(0.1f);
                     voiceChat.FadeOut(0.1f);
                     screen.Prepare(oc);
                 })
                 .Then(screen.Display)
                 .Then(oc =>
                 {
                     EnableInput();
                     disconnectButton.FadeIn(0.3f);
                     strengthMonitor.FadeIn(0.3f);
                     voiceChat.FadeIn(0.3f);
                 })
                 .Run();
        }
    }
}
