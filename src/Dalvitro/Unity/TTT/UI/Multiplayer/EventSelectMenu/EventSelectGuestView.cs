/*
 * Builds the guest's event-selection UI. It is made of an overlay group holding a disconnect
 * button, a network strength monitor and a voice chat widget, plus one child screen from the
 * factory for event type, mini game or versus setup. The presenter and its states call Display* to
 * show the first child screen, or SwitchToDisplay* to replace it through an animated chain. Modal
 * dialogs for disconnect confirm, lost connection and opponent quit are stacked above the child
 * screen by ZOrder (10, 30, 50).
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.EntryPoints;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Models.Domain;
using Dalvitro.Unity.TTT.Multiplayer;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers;
using Dalvitro.Unity.TTT.UI.Widget;
using Dalvitro.Unity.Ui.Orthographic;
using static Dalvitro.Unity.TTT.Audio.Sfx;
using Dalvitro.Unity.TTT.UI.Widget.StrengthMonitor;
using Dalvitro.Unity.Widgets;
using Lanrimex.Unity.Core;
using Dalvitro.Unity.Services;

namespace Dalvitro.Unity.TTT.UI.Multiplayer.EventSelectMenu
{
	public class EventSelectGuestView : View<EventSelectGuestPresenter>, IEventSelectGuest, IEventSelectGuestPresentable
	{
		/// <summary>
		/// Child screens sit at 10, below the disconnect confirm (30) and the lost connection and
		/// opponent quit dialogs (50).
		/// </summary>
		private const int childScreenZOrder = 10;

		private readonly IMultiplayerScreenFactory screenFactory;

		private IDisconnectButton disconnectButton;
		private IDisconnectConfirm disconnectConfirm;
		private OverlayGroup       instance;
		private ILostConnection    lostConnection;
		private IOpponentQuit      opponentQuit;
		private IEventSelectGuestScreen    screen;
		private StrengthMonitor strengthMonitor;
		private IVoiceChat      voiceChat;


		public EventSelectGuestView(EventSelectGuestPresenter presenter, IMultiplayerScreenFactory screenFactory) : base(presenter)
		{
			this.screenFactory = screenFactory;

			presenter.View = this;
			// The hardware back button and the on-screen disconnect button both go to
			// presenter.P1RequestsDisconnect.
			RegisterBackButtonAction(presenter.P1RequestsDisconnect);
		}


		public void ConfirmDisconnect(System.Action onConfirm, System.Action onCancelled)
		{
			// Input is disabled before the dialog appears; the caller's onConfirm and onCancelled
			// decide what happens next.
			DisableInput();
			disconnectConfirm = screenFactory.CreateDisconnectConfirm(onConfirm, onCancelled);
			disconnectConfirm.ZOrder = 30;
			disconnectConfirm.PrepareAndDisplay(null);
		}


		public void DisplayMatchTypeSelect(string opponentName)
		{
			var newScreen = screenFactory.CreateEventTypeSelectGuest(opponentName);
			DisplayScreen(newScreen);
		}


		public void DisplayMiniGames(string challenger)
		{
			var newScreen = screenFactory.CreateMiniGameSelectGuest(challenger);
			DisplayScreen(newScreen);
		}


		public void DisplayVersus(IPlayer p1Player, IPlayer p2Player, ConnectionTypes connectionType)
		{
			var newScreen = screenFactory.CreateVersusConfigGuest(p1Player, p2Player, connectionType);
			DisplayScreen(newScreen);
		}


		public void LostConnection()
		{
			DisableInput();
			// SwitchToMainMenu is passed as the dialog's callback, so leaving the dialog returns
			// to the main menu.
			lostConnection = screenFactory.CreateLostConnection(false, presenter.Session.ConnectionType, SwitchToMainMenu);
			lostConnection.ZOrder = 50;
			lostConnection.PrepareAndDisplay();
		}


		public void P2Disconnected(string opponentName)
		{
			DisableInput();
			opponentQuit = screenFactory.CreateOpponentQuit(opponentName, false, SwitchToMainMenu);
			opponentQuit.ZOrder = 50;

			// Each step gets a completion callback oc. The quit dialog is prepared first, then an
			// open disconnect confirm is animated out, or the step completes at once if there is
			// none. After that the confirm is disposed and the quit dialog is displayed.
			Chains.Start.With(opponentQuit.Prepare)
			      .Then(oc =>
			      {
			      	if (disconnectConfirm != null)
			      		disconnectConfirm.AnimateOut(oc);
			      	else
			      		oc();
			      })
			      .Then(oc =>
			      {
			      	// DisposeIfNotNull covers the case where no confirm dialog was ever opened.
			      	disconnectConfirm.DisposeIfNotNull();
			      	opponentQuit.Display(oc);
			      })
			      .Run();
		}


		/// <summary>
		/// This guest is rdy to start the Event(Match or mini game).
		/// </summary>
		public void ReadyToStart()
		{
			// Relies on screen having been set by a Display* or SwitchToDisplay* call.
			screen.ReadyToStart();
		}


		public void SwitchToDisplayMatchTypeSelect(string opponentName)
		{
			var newScreen = screenFactory.CreateEventTypeSelectGuest(opponentName);
			SwitchToDisplay(newScreen);
		}


		public void SwitchToDisplayMiniGames(string challenger)
		{
			var newScreen = screenFactory.CreateMiniGameSelectGuest(challenger);
			SwitchToDisplay(newScreen);
		}


		public void SwitchToDisplayVersus(IPlayer p1Player, IPlayer p2Player, ConnectionTypes connectionType)
		{
			var newScreen = screenFactory.CreateVersusConfigGuest(p1Player, p2Player, connectionType);
			SwitchToDisplay(newScreen);
		}


		public void SwitchToMainMenu()
		{
			DisableInput();
			// A MainMenuTableDirectAccess is stored on the static DirectAccessor before the level
			// switch. presenter.ReturningToMainMenu, which closes the session, is handed to
			// SwitchLevel.To.
			MainMenuEntryPointBase.DirectAccessor = new MainMenuTableDirectAccess();
			SwitchLevel.To(Levels.MainMenu, presenter.ReturningToMainMenu);
		}

		public void SwitchToMultiplayer()
		{
			DisableInput();
			SwitchLevel.To(Levels.Multiplayer);
		}

		public void UpdateCurrentScreen(IEventSelectGuestScreenData screenData)
		{
			screen.Update(screenData);
		}

		public void PrepareToStartEvent()
		{
			Effects.PlayEvent().Play(0f);
		}


		protected override void OnDisplay(System.Action oc)
		{
			// Displaying the view is what arms the presenter's connection timeout.
			presenter.Displaying();
			disconnectButton.Display();
			strengthMonitor.Display();

			// Running tweens are stopped first. The widget then moves with linear easing from the
			// y of -52 (SY) set in OnPrepare to 10 (SY).
			voiceChat.StopAllTweens();
			voiceChat.MoveTo(null, global::iTween.EaseType.linear, null, null, null, 0.5f, null, (float)(SY)10f);

			oc();
		}


		protected override void OnDispose()
		{
			// Uses DisposeIfNotNull throughout because each dialog exists only if the method that
			// creates it was called.
			DeregisterBackButtonAction();
            instance.DisposeIfNotNull();
			disconnectConfirm.DisposeIfNotNull();
			opponentQuit.DisposeIfNotNull();
			lostConnection.DisposeIfNotNull();
			screen.DisposeIfNotNull();
		}


		protected override void OnPrepare()
		{
            // The overlay group is the shared parent for the disconnect button, strength monitor
            // and voice chat widget.
            instance = new OverlayGroup("MultiplayerMenu");
			disconnectButton = DisconnectButton.Create(instance, presenter.P1RequestsDisconnect);

			// The lambda reads presenter.Session.Network.NetworkStrength whenever it is called.
			// Both points sit 155 (SX) left of the usable right edge, at y -15 and 61 (SY).
			strengthMonitor = new StrengthMonitor(disposeToken, instance,
			                                      () => presenter.Session.Network.NetworkStrength,
			                                      new Point(YScreen.Usable.Right - (float)(SX)155f,
			                                                -(float)(SY)15f),
			                                      new Point(YScreen.Usable.Right - (float)(SX)155f,
			                                                (float)(SY)61f));

			voiceChat = SL.Get<IScreenFactory>().TempWidgets.CreateVoiceChat(instance, presenter.Session.VoiceChatService);
			// Placed 278 (SX) left of the screen width, at y -52 (SY), before OnDisplay moves it.
			voiceChat.Position = new Point(YScreen.width - (float)(SX)278f, -(float)(SY)52f);
		}


		private void DisplayScreen(IEventSelectGuestScreen newScreen)
		{
			screen = newScreen;
			screen.ZOrder = childScreenZOrder;
			screen.PrepareAndDisplay();
		}


		private void SwitchToDisplay(IEventSelectGuestScreen newScreen)
		{
			// The old screen is captured before the field is reassigned, so the chain can still
			// animate it out and dispose it.
			var previousScreen = screen;

			screen = newScreen;
			screen.ZOrder = childScreenZOrder;

			// The overlay widgets fade out over 0.1 while the screens swap, and fade back in over
			// 0.3 once the new screen is displayed.
			disconnectButton.FadeOut(0.1f);
			strengthMonitor.FadeOut(0.1f);
			voiceChat.FadeOut(0.1f);

			// The new screen is prepared first, then the old one is animated out and disposed, and
			// only then is the new one displayed, so the two are not shown together.
			Chains.Start.With(newScreen.Prepare)
			      .Then(previousScreen.AnimateOut)
			      .Then(previousScreen.Dispose)
			      .Then(newScreen.Display)
			      .Then(() =>
			            {
			            	disconnectButton.FadeIn(0.3f);
			            	strengthMonitor.FadeIn(0.3f);
			            	voiceChat.FadeIn(0.3f);
			            })
			      .Run();
		}
	}
}
