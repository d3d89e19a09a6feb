/*
 * Host-side presenter for event selection: it passes disconnect, failure and play requests to the
 * state in EventSelectHostContext. It drives the view directly when the host opens the mini game
 * or versus screens, and tracks each screen name for analytics. While the host is choosing, each
 * network collect-data pass sends a HostUiStatusMessage built from the view's current ScreenData.
 * That subscription is dropped as soon as the host asks to play, before the state is told.
 */
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.TTT.Analytics;
using Dalvitro.Unity.TTT.Multiplayer;
using Dalvitro.Unity.TTT.Multiplayer.BroadcastEvents;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Commands;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Messages;
using Dalvitro.Unity.TTT.Models.Multiplayer;

namespace Dalvitro.Unity.TTT.UI.Multiplayer.EventSelectMenu
{
	public class EventSelectHostPresenter : Presenter<IEventSelectHostPresentable>
	{
		private readonly EventSelectHostContext context;

		/// <summary>
		/// Fixed at construction and passed to the state on both play requests.
		/// </summary>
		private readonly bool isRematch;
		private readonly INetwork network;


		public EventSelectHostPresenter(IHostSession session, bool isRematch) : base(false)
		{
			this.isRematch = isRematch;
			Session = session;
			network = session.Network;
			context = new EventSelectHostContext(this);

			SubscribeToEvent<ConnectionFailedEvent>(OnConnectionFailed);
			// Only this command is subscribed here; the collect-data subscription waits until a
			// connected view is attached.
			network.SubscribeTo<DisconnectCommand>(OnP2Disconnected, DisposeToken);
		}


		public IHostSession Session { get; private set; }

		public void DisconnectRequested()
		{
			context.State.P1RequestedDisconnect();
		}


		public void Displaying()
		{
			Track.Screen("Event Select");
			network.EnableConnectionTimeOut(15 * 1000);
		}


		public void MiniGameRequested()
		{
			Track.Screen("Mini Game Select");
			// The challenger name shown on the mini game screen is read from Session.Player2.
			var challenger = Session.Player2.Name;
			View.DisplayMiniGames(challenger);
		}


		public void PlayMiniGameRequested()
		{
			// Stops sending UI status messages once the host commits to a mini game.
			network.UnsubscribeFromCollectData(OnCollectData);
			context.State.PlayMiniGameRequested(isRematch);
		}


		public void PlayVersusRequested(VsConfigData data)
		{
			network.UnsubscribeFromCollectData(OnCollectData);
			context.State.PlayVersusRequested(data, isRematch);
		}


		public void ReturningToMainMenu()
		{
			Session.Close();
		}


		public void VersusRequested()
		{
			Track.Screen("Versus Config");
			View.DisplayVersus(Session);
		}


		protected override void OnViewChanged()
		{
			if (!network.IsConnected)
			{
				// With no connection, the presenter goes straight to the network-failed state and
				// never subscribes to collect data.
				context.TransitionTo_NetworkFailed();
				return;
			}

			// Subscribes before entering the choosing state, so status messages flow from the
			// first screen onward.
			network.SubscribeToCollectData(OnCollectData, DisposeToken);
			context.TransitionTo_Player1ChoosingEvent();
		}


		private void OnCollectData(INetwork network)
		{
			// ScreenData is read on every call, so each message carries the screen as it is at
			// that pass; the send uses the network passed in, which shadows the field.
			var msg = new HostUiStatusMessage(View.ScreenData);
			network.Send(msg);
		}


		private void OnConnectionFailed(ConnectionFailedEvent e)
		{
			context.State.NetworkFailed();
		}


		private void OnP2Disconnected(DisconnectCommand cmd)
		{
			// Unsubscribes first, so the state hears of player 2 leaving only once.
			network.UnsubscribeFrom<DisconnectCommand>(OnP2Disconnected);
			context.State.P2Disconnected();
		}
	}

}
