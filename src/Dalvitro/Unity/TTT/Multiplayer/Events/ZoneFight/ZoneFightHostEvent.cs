/*
 * Runs a zone fight on the host side. It builds the view, a host controller driven by the remote
 * clock, and the host context, then routes the local player's forfeits and timer expiry to the
 * current state. The play-time tracker starts with Start and is paused and saved after each
 * forfeit or time-up. Unlike the guest event, it subscribes to no connection or menu events.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Multiplayer.Events.ZoneFight.Domain;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.ZoneFight
{
	public class ZoneFightHostEvent : YObject, IMultiplayerEvent, IZoneFightPresenter
	{
		private readonly ZoneFightContext context;
		private readonly IHostSession session;
		private readonly PlayTimeTracker playTimeTracker;

		public ZoneFightHostEvent(IHostSession session, ZoneFightModel model, IMultiplayerScreenFactory screenFactory)
		{
			this.session = session;
			var view = screenFactory.CreateZoneFight(this).DisposeWith(this);

			var controller = new ZoneFightHostController(this, session.Network, view, model.Player1, model.Player2, session.RemoteTimeRetriever.RemoteClock, OnTimerExpired);
			context = new ZoneFightHostContext(this, session, view, model, controller);
			Session = session;
			playTimeTracker = new PlayTimeTracker();
		}

		public ISession Session { get; private set; }


		public void P1Forfeited()
		{
			// The state is set only by Start, so these entry points expect Start to have run.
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
			context.TransitionTo_InitialState();
			playTimeTracker.Start();
		}


		private void OnTimerExpired()
		{
			context.State.TimesUp();
			playTimeTracker.PauseAndSave();
		}
	}
}
