/*
 * For a rematch, skips the matchup screen. The view returns to its starting position, then an
 * EventLoadedCommand is synchronised with the peer, leading to ReadyState on success or
 * OutOfSyncState on failure.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Commands;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.EventIntro.States
{
	public class RematchStartingState : EventIntroState
	{
		public RematchStartingState(EventIntroContext c) : base(c) { }

		public override void ConnectionFailed()
		{
			C.TransitionTo(new ConnectionFailedState(C));
		}


		private void OnReady()
		{
			Network.Synchronise(new EventLoadedCommand(), 10f,
				() => { C.TransitionTo(new ReadyState(C)); },
				() => { C.TransitionTo(new OutOfSyncState(C)); }).DisposeWith(this);
		}


		protected override void OnEnter()
		{
			View.GoToStaringPosition(OnReady);
		}
	}
}
