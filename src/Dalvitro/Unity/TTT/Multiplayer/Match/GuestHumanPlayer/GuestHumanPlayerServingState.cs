/*
 * Runs the guest's own serve. Entering arms the basic service shot and prepares the serve, a toss
 * switches to the tossed service shot, and a hit serves the ball; both toss and hit broadcast
 * P1Serving. An opponent hit moves to rallying, and leaving completes the service steps.
 */
using Dalvitro.Unity.TTT.Multiplayer.BroadcastEvents;

namespace Dalvitro.Unity.TTT.Multiplayer.Match.GuestHumanPlayer
{
    public class GuestHumanPlayerServingState : GuestHumanPlayerState
    {
        public GuestHumanPlayerServingState(GuestHumanPlayerController sm) :
            base(sm)
        {
        }

        public override void BallHitByPlayer1()
        {
            Broadcast(new P1Serving());
            sm.ServeTheBall();
        }

        public override void BallHitByPlayer2()
        {
            sm.TransitionTo_Rallying();
        }

        public override void BallIsTossed()
        {
            Broadcast(new P1Serving());
            sm.UseTheTossedServiceShot();
        }

        protected override void OnEnter()
        {
            sm.UseTheBasicServiceShot();
            sm.PrepareToServeTheBall();
        }

        protected override void OnLeave()
        {
            sm.CompleteServiceSteps();
        }
    }
}
