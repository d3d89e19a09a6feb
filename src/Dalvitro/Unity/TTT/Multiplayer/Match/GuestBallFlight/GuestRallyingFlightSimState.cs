/*
 * Handles a live rally on the guest. Local hits raise the shared hit count and start streaming the
 * ball to the host. Each host message is compared by hit count and then ignored, smoothed toward,
 * or taken as a new host hit.
 */
using Dalvitro.Unity.TTT.Multiplayer.Networking.Messages;
using Lanrimex.Core;

namespace Dalvitro.Unity.TTT.Multiplayer.Match.GuestBallFlight
{
    public class GuestRallyingFlightSimState : GuestFlightSimState
    {
        private ushort lastHostHitCount = 0;

        public GuestRallyingFlightSimState(IGuestBallFlightSimStateMachine sm, GuestBallFlightSimContext c) :
            base(sm, c)
        {
        }

        public override void BallFlightSimMessageReceived(BallFlightSimMessage msg)
        {
            var isService = false;

            var msgHitCount = msg.HitCount;

            // A drop in the host's count, for example 5 then 1, marks a new rally, so the local
            // count restarts at 0.
            if (msgHitCount < lastHostHitCount)
                c.HitCount = 0;
            lastHostHitCount = msgHitCount;

            // Stale message: the guest has hit to 4 while the host still reports 3, so the guest
            // keeps sending and ignores it.
            if (msgHitCount < c.HitCount)
                return;

            // Once the host's count has caught up with the local one, the host's data takes over
            // and the guest stops sending.
            StopSendingDataToHost();
            float alpha;
            var now = UtcClock.Now;
            var ballWasHit = msgHitCount > c.HitCount;
            if (ballWasHit)
            {
                // Hit count 1 is treated as the serve and gets the service spinner instead of the
                // rally spinner.
                isService = msgHitCount == 1;
                c.HitCount = msgHitCount;
                c.TreatUpdatesFromHostAsAbsolute = false;
                alpha = 1.0f;
            }
            else
            {
                // After a host hit this flag is false, so later updates in the same rally are
                // smoothed with the machine's alpha.
                if (c.TreatUpdatesFromHostAsAbsolute)
                    alpha = 1.0f;
                else
                    alpha = sm.CalculateSmoothingFactorAlpha(msg.Time, now);
            }

            sm.UpdateBallWithDataFromHostForRallying(msg, alpha);

            if (ballWasHit)
            {
                if (isService)
                    sm.SetBallServiceTopSpinnerWithDataFromHost(msg);
                else
                    sm.SetBallTopSpinnerWithDataFromHost(msg);
                sm.BallHitByHost();
            }
        }

        public override void BallHitByGuest()
        {
            c.HitCount++;
            StartSendingDataToHost();
        }

        protected override void OnLeave()
        {
            lastHostHitCount = 0;
            StopSendingDataToHost();
        }

        public override void RallyComplete()
        {
            sm.TransitionTo_Waiting();
        }
    }
}
