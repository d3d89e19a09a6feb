/*
 * Waits for the host's serve on the guest, applying every host message directly. The first message
 * whose hit count exceeds the local count sets the service spinner, records the count, reports the
 * host hit and hands over to rallying.
 */
using Dalvitro.Unity.TTT.Multiplayer.Networking.Messages;

namespace Dalvitro.Unity.TTT.Multiplayer.Match.GuestBallFlight
{
    public class GuestReceivingFlightSimState : GuestFlightSimState
    {
        public GuestReceivingFlightSimState(IGuestBallFlightSimStateMachine sm, GuestBallFlightSimContext c) :
            base(sm, c)
        {
        }

        public override void BallFlightSimMessageReceived(BallFlightSimMessage msg)
        {
            sm.UpdateBallWithDataFromHostForReceiving(msg);

            if (msg.HitCount <= c.HitCount)
                return;

            sm.SetBallServiceTopSpinnerWithDataFromHost(msg);
            c.HitCount = msg.HitCount;
            c.TreatUpdatesFromHostAsAbsolute = false;
            sm.BallHitByHost();
            sm.TransitionTo_Rallying();
        }

        protected override void OnEnter()
        {
            // Each receive starts from hit count 0 with sending switched off.
            c.HitCount = 0;
            StopSendingDataToHost();
        }

        public override void RallyComplete()
        {
            sm.TransitionTo_Waiting();
        }
    }
}
