/*
 * A terminal intro state: entering, leaving and any further connection failures all do nothing, so
 * the intro halts here.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Events.EventIntro.States
{
	public class ConnectionFailedState : EventIntroState
	{
		public ConnectionFailedState(EventIntroContext c) : base(c) { }

		public override void ConnectionFailed() { }

		protected override void OnEnter() { }

		protected override void OnLeave() { }
	}
}
