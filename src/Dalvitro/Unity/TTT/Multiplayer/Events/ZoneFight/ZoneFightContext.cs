/*
 * Tracks the current zone-fight state and hands each state the view, model, controller and session
 * services it reads. Moves happen through TransitionTo, which leaves the old state, stores the new
 * one and enters it. Subclasses supply the routes to the multiplayer menu, the playing state and
 * the times-up state. Disposing the context leaves whatever state is current.
 */
using Dalvitro.Unity.TTT.EntryPoints;
using Dalvitro.Unity.TTT.Multiplayer.Events.ZoneFight.Domain;
using Dalvitro.Unity.TTT.Multiplayer.Events.ZoneFight.States;
using Dalvitro.Unity.TTT.Multiplayer.Events.ZoneFight.States.Common;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.ZoneFight
{
	/// <summary>
	/// Holds the zone-fight state and the session services that states read.
	/// </summary>
	public abstract class ZoneFightContext : YObject
	{
		public IZoneFightController Controller { get; private set; }
		public ZoneFightModel Model { get; private set; }
		public INetwork Network { get; private set; }
		public IRemoteTimeRetriever RemoteTimeRetriever { get; private set; }
		public ISession Session { get; private set; }
		public ZoneFightState State { get; private set; }
		public IZoneFightView View { get; private set; }

		protected ZoneFightContext(IDisposer disposer, ISession session, IZoneFightView view, ZoneFightModel model,
			IZoneFightController controller) : base(disposer)
		{
			View = view;
			Model = model;
			Controller = controller;
			// Network and RemoteTimeRetriever are taken from the session once, at construction,
			// and kept as properties for states to read.
			Network = session.Network;
			RemoteTimeRetriever = session.RemoteTimeRetriever;
			Session = session;
		}

		public void SwitchToMainMenu()
		{
			// Sets the entry point that the main menu uses when it is next opened.
			MainMenuEntryPointBase.DirectAccessor = new MainMenuTableDirectAccess();
		}
		public void TransitionTo_MatchAborted() {}
		public void TransitionTo_ConnectionFailedState() {}
		public void TransitionTo_CountingDownState() {}
		public void TransitionTo_EventLostState() {}
		public void TransitionTo_EventWonState() {}
		public void TransitionTo_ExtraTimeState() {}
		public void TransitionTo_Forfeit(string forfeiter) {}


		/// <summary>
		/// The initial state gets this context, so it can read these services and call further
		/// transitions.
		/// </summary>
		public void TransitionTo_InitialState()
		{
			TransitionTo(new InitialState(this));
		}


		public void TransitionTo_OutOfSyncState() {}
		public abstract void TransitionTo_MultiplayerMenu();
		public abstract void TransitionTo_PlayingState();
		public abstract void TransitionTo_TimesUpState();


		protected void TransitionTo(ZoneFightState newState)
		{
			// Leaving disposes the previous state before the new one enters.
			if( State != null ) State.Leave();
			// State is set before Enter runs, so during Enter the context already reports the new
			// state.
			State = newState;
			State.Enter();
		}


		/// <summary>
		/// Disposal gives the current state the same Leave cleanup as a transition, but no state
		/// enters afterwards.
		/// </summary>
		protected override void OnDispose()
		{
			if( State != null ) State.Leave();
		}
	}
}
