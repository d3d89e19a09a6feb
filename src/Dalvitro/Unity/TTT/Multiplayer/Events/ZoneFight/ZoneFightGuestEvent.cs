/*
 * Runs a zone fight on the guest side. It builds the view, a guest controller driven by the remote
 * clock, and the context holding the current state. It then routes the local player's forfeits,
 * timer expiry, connection failures and the host's EventForfeitedCommand into that state. A
 * play-time tracker starts with Start and is paused and saved after each forfeit or time-up, and
 * returning to the main menu closes the session.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Multiplayer.BroadcastEvents;
using Dalvitro.Unity.TTT.Multiplayer.Events.ZoneFight.Domain;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Commands;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.ZoneFight
{
	public class ZoneFightGuestEvent : YObject, IMultiplayerEvent, IZoneFightPresenter
	{
		private readonly ZoneFightContext context;
		private readonly IGuestSession session;
		private readonly PlayTimeTracker playTimeTracker;

		public ZoneFightGuestEvent(IGuestSession session, ZoneFightModel model, IMultiplayerScreenFactory screenFactory)
		{
			this.session = session;
			var view = screenFactory.CreateZoneFight(this).DisposeWith(this);
			var controller = new ZoneFightGuestController(this, session.Network, view, model.Player1, model.Player2, session.RemoteTimeRetriever.RemoteClock, OnTimerExpired);
			context = new ZoneFightGuestContext(this, session, view, model, controller);
			SubscribeTo<ConnectionFailedEvent>(OnConnectionFailed);
			SubscribeTo<ReturningToMainMenuEvent>(OnReturningtoMainMenu);
			Session = session;
			playTimeTracker = new PlayTimeTracker();
		}

		public ISession Session { get; private set; }


		public void P1Forfeited()
		{
			context.State.P1Forfeited();
			playTimeTracker.PauseAndSave();
		}


		public void P1RequestedForfeit()
		{
			context.State.P1RequestsForfeit();
			playTimeTracker.PauseAndSave();
		}


		public void Start()
		{
			// The host's forfeit command is subscribed here rather than in the constructor, just
			// before the first state is set.
			session.Network.SubscribeTo<EventForfeitedCommand>(OnP2Forfeited, this);
			context.TransitionTo_InitialState();
			playTimeTracker.Start();
		}


		private void OnConnectionFailed(ConnectionFailedEvent e)
		{
			// Connection failures that arrive before Start has set a state are dropped.
			if( context.State == null ) return;
			context.State.ConnectionFailed();
		}


		private void OnP2Forfeited(EventForfeitedCommand cmd)
		{
			context.State.P2Forfeited();
			playTimeTracker.PauseAndSave();
		}


		private void OnReturningtoMainMenu(ReturningToMainMenuEvent e)
		{
			session.Close();
		}


		private void OnTimerExpired()
		{
			context.State.TimesUp();
			playTimeTracker.PauseAndSave();
		}
	}
}
