/*
 * While waiting, the guest resets the hit count to zero and treats host updates as absolute.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Match.GuestBallFlight
{
	public class GuestWaitingFlightSimState : GuestFlightSimState
	{
		public GuestWaitingFlightSimState(IGuestBallFlightSimStateMachine sm, GuestBallFlightSimContext c) : base(sm, c) {}

		protected override void OnEnter()
		{
			c.HitCount = 0;
			c.TreatUpdatesFromHostAsAbsolute = true;
		}
	}
}
