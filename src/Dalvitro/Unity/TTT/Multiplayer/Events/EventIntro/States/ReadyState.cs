/*
 * On entry, signals the owner that the intro is finished; later connection failures are ignored.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Events.EventIntro.States
{
	public class ReadyState : EventIntroState
	{
		public ReadyState(EventIntroContext c) : base(c) { }

		public override void ConnectionFailed() { }

		protected override void OnEnter()
		{
			C.Ready();
		}
	}
}
