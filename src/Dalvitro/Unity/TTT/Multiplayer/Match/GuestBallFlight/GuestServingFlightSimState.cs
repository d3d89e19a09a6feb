/*
 * While serving, the guest counts its own hits and sends data to the host. A host message whose
 * hit count has caught up switches to rallying, with host updates no longer treated as absolute.
 */
using Dalvitro.Unity.TTT.Multiplayer.Networking.Messages;

namespace Dalvitro.Unity.TTT.Multiplayer.Match.GuestBallFlight
{
	public class GuestServingFlightSimState : GuestFlightSimState
	{
		public GuestServingFlightSimState(IGuestBallFlightSimStateMachine sm, GuestBallFlightSimContext c) : base(sm, c) {}
		public override void BallFlightSimMessageReceived(BallFlightSimMessage msg)
		{
			// For example, with two guest hits counted, a message with HitCount 1 is stale and
			// ignored, while HitCount 2 or more moves on.
			if (msg.HitCount < c.HitCount) return;

			c.TreatUpdatesFromHostAsAbsolute = false;
			sm.TransitionTo_Rallying();
		}

		public override void BallHitByGuest()
		{
			c.HitCount++;
		}

		public override void RallyComplete()
		{
			sm.TransitionTo_Waiting();
		}

		protected override void OnEnter()
		{
			c.HitCount = 0;
			StartSendingDataToHost();
		}

		protected override void OnLeave()
		{
			StopSendingDataToHost();
		}
	}
}
