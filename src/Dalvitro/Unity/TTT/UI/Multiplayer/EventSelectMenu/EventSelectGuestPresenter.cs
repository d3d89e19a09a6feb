/*
 * Guest-side presenter for event selection: it turns network commands, connection failures and
 * view calls into calls on the state held by EventSelectGuestContext, which decides what happens
 * next. Subscriptions are made in the constructor, so they are live before a view is attached.
 * When the view is set, OnViewChanged either reports a network failure or creates the status
 * message handler and moves to waiting for player 2. Either host-start command stops that handler
 * before the state is told the event is starting.
 */
using Dalvitro.Unity.TTT.Multiplayer.BroadcastEvents;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Commands;
using Dalvitro.Unity.TTT.UI;
using Dalvitro.Unity.TTT.UI.Widget.StrengthMonitor;
using Dalvitro.Unity.Ui.Orthographic;
using Lanrimex.Core;
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.UI.Multiplayer.EventSelectMenu
{
	public class EventSelectGuestPresenter : Presenter<IEventSelectGuestPresentable>
	{
		private readonly EventSelectGuestContext context;
		private readonly INetwork                network;
		/// <summary>
		/// Created only in OnViewChanged, and only when the network is connected, because it needs
		/// the View; both host-start handlers stop it.
		/// </summary>
		private EventSelectGuestStatusMessageHandler statusHandler;


		public EventSelectGuestPresenter(IGuestSession session) : base(false)
		{
			Session = session;
			network = session.Network;
			context = new EventSelectGuestContext(this);

			SubscribeToEvent<ConnectionFailedEvent>(OnConnectionFailed);
			// Network subscriptions are given DisposeToken; each handler below also unsubscribes
			// itself when it runs.
			network.SubscribeTo<DisconnectCommand>(OnP2Disconnected, DisposeToken);
			network.SubscribeTo<HostReadyToStartMatchCommand>(OnHostStartsMatch, DisposeToken);
			network.SubscribeTo<HostReadyToStartGlassTableCommand>(OnHostStartsMiniGame, DisposeToken);
		}


		public IGuestSession Session { get; private set; }


		public void Displaying()
		{
			// The connection timeout is armed only once the view is displaying, with 15 * 1000 =
			// 15000 as the value.
			network.EnableConnectionTimeOut(15 * 1000);
		}


		public void P1RequestsDisconnect()
		{
			context.State.P1RequestsDisconnect();
		}


		public void ReturningToMainMenu()
		{
			Session.Close();
		}


		private void OnConnectionFailed(ConnectionFailedEvent e)
		{
			context.State.NetworkFailed();
		}


		private void OnHostStartsMatch(HostReadyToStartMatchCommand cmd)
		{
			statusHandler.Stop();
			// Unsubscribes itself so that a second HostReadyToStartMatchCommand does not start the
			// match transition again.
			network.UnsubscribeFrom<HostReadyToStartMatchCommand>(OnHostStartsMatch);
			context.State.HostReadyToStartTheMatch(cmd);
		}


		private void OnHostStartsMiniGame(HostReadyToStartGlassTableCommand cmd)
		{
			statusHandler.Stop();
			network.UnsubscribeFrom<HostReadyToStartGlassTableCommand>(OnHostStartsMiniGame);
			context.State.HostReadyToStartTheMiniGame(cmd);
		}


		private void OnP2Disconnected(DisconnectCommand cmd)
		{
			// Unsubscribes first, so the disconnect is passed to the state only once.
			network.UnsubscribeFrom<DisconnectCommand>(OnP2Disconnected);
			context.State.Player2Disconnected();
		}


		protected override void OnViewChanged()
		{
			// If the link dropped before the view was attached, the state is told at once and no
			// status handler or waiting state is set up.
			if (!network.IsConnected)
			{
				context.State.NetworkFailed();
				return;
			}

			// The status handler is created here rather than in the constructor because it needs
			// the View that was just assigned.
			statusHandler = new EventSelectGuestStatusMessageHandler(Session, DisposeToken, View);
			context.TransitionTo_WaitingForPlayer2();
		}
	}
}
