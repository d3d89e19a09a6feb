/*
 * Reports loss of sync to the owner on entry, then ignores connection failures, so the intro stops
 * here.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Events.EventIntro.States
{
	public class OutOfSyncState : EventIntroState
	{
		public OutOfSyncState(EventIntroContext c) : base(c) { }

		public override void ConnectionFailed() { }

		protected override void OnEnter()
		{
			C.OutOfSync();
		}


		protected override void OnLeave() { }
	}
}
