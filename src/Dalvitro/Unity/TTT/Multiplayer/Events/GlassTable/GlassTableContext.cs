/*
 * Holds what one glass table match shares (view, model, controller, session services, play time)
 * and runs its state machine. Each TransitionTo_ method builds a state bound to this context and
 * swaps it in. Host and guest subclasses supply the states that differ by role: menu, playing and
 * times-up. Disposal leaves whichever state is current.
 */
using Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.Domain;
using Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.States.Common;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using MainMenuEntryPoint = Dalvitro.Unity.TTT.EntryPoints.MainMenuEntryPointBase;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable
{
	public abstract class GlassTableContext : YObject
	{
		protected GlassTableContext(IDisposer disposer,
		                            ISession session,
		                            IGlassTableView view,
		                            GlassTableModel model,
		                            IGlassTableController controller)
			: base(disposer)
		{
			this.View = view;
			this.Model = model;
			this.Controller = controller;
			// Network and RemoteTimeRetriever are captured from the session here instead of being
			// read through it on each use.
			this.Network = session.Network;
			this.RemoteTimeRetriever = session.RemoteTimeRetriever;
			this.Session = session;
			this.PlayTimeTracker = new PlayTimeTracker();
		}

		public IGlassTableController Controller { get; private set; }

		public GlassTableModel Model { get; private set; }

		public INetwork Network { get; private set; }

		public IRemoteTimeRetriever RemoteTimeRetriever { get; private set; }

		public ISession Session { get; private set; }

		/// <summary>
		/// Null until the first transition, so code that may run earlier has to check it.
		/// </summary>
		public GlassTableState State { get; private set; }

		public IGlassTableView View { get; private set; }
		public PlayTimeTracker PlayTimeTracker { get; }

		public void SwitchToMainMenu()
		{
			// The direct-access setting is in place before the view switch starts, and
			// Session.Close is handed to the view for it to invoke.
			MainMenuEntryPoint.DirectAccessor = new MainMenuTableDirectAccess();
			View.SwitchToMainMenu(Session.Close);
		}

		public abstract void TransitionTo_MultiplayerMenu();

		public void TransitionTo_MatchAborted() { TransitionTo(new MatchAbortedState(this)); }

		public void TransitionTo_ConnectionFailedState() { TransitionTo(new ConnectionFailedState(this)); }

		public void TransitionTo_CountingDownState() { TransitionTo(new CountingDownState(this)); }

		public void TransitionTo_EventLostState() { TransitionTo(new EventLostState(this)); }

		public void TransitionTo_EventWonState() { TransitionTo(new EventWonState(this)); }

		public void TransitionTo_ExtraTimeState() { TransitionTo(new ExtraTimeState(this)); }

		public void TransitionTo_Forfeit(string forfeiter) { TransitionTo(new ForfeitState(this, forfeiter)); }

		public void TransitionTo_InitialState() { TransitionTo(new InitialState(this)); }

		public void TransitionTo_OutOfSyncState() { TransitionTo(new OutOfSyncState(this)); }

		public abstract void TransitionTo_PlayingState();

		public abstract void TransitionTo_TimesUpState();

		protected void TransitionTo(GlassTableState newState)
		{
			// The old state leaves before the new one is assigned and entered, so only one state
			// is active at a time. State already points at the new state while its Enter runs.
			if (State != null) State.Leave();
			State = newState;
			State.Enter();
		}

		/// <summary>
		/// Runs Leave on the current state without entering another one, and does nothing if no
		/// transition ever happened.
		/// </summary>
		protected override void OnDispose() { if (State != null) State.Leave(); }
	}
}
