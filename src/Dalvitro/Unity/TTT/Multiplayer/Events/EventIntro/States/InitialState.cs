/*
 * Loads the arena environment and then picks the next state: ConnectionFailedState if the network
 * is down, RematchStartingState for a rematch, otherwise EventStartingState.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Events.EventIntro.States
{
	public class InitialState : EventIntroState
	{
		public InitialState(EventIntroContext c) : base(c) { }

		public override void ConnectionFailed()
		{
			C.TransitionTo(new ConnectionFailedState(C));
		}


		private void OnEnvironmentLoaded()
		{
			// Connectivity is checked first, so a rematch with no connection still ends in
			// ConnectionFailedState.
			if( Network.IsConnected == false )
			{
				C.TransitionTo(new ConnectionFailedState(C));
				return;
			}

			if( Model.IsRematch )
			{
				C.TransitionTo(new RematchStartingState(C));
				return;
			}

			C.TransitionTo(new EventStartingState(C));
		}

		protected override void OnEnter()
		{
			View.LoadEnvironment(Model.Arena, Model.IsRotated, OnEnvironmentLoaded);
		}

		protected override void OnLeave() {}
	}
}
