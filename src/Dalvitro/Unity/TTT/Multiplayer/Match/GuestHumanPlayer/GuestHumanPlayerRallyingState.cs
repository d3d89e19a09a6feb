/*
 * Keeps the guest player tracking the ball during a rally. On entering, and after each opponent
 * hit, it selects the return shot and follows the ball, and it stops following when left.
 */
using Dalvitro.Unity.TTT.Multiplayer.BroadcastEvents;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.Human.Shots;

namespace Dalvitro.Unity.TTT.Multiplayer.Match.GuestHumanPlayer
{
    public class GuestHumanPlayerRallyingState : GuestHumanPlayerState
    {
        public GuestHumanPlayerRallyingState(IGuestHumanPlayerStateMachine sm) :
            base(sm)
        {
        }

        public override void BallHitByPlayer2()
        {
            sm.UseTheReturnShot();
            sm.FollowTheBall();
        }

        protected override void OnEnter()
        {
            sm.UseTheReturnShot();
            sm.FollowTheBall();
        }

        protected override void OnLeave()
        {
            sm.StopFollowingTheBall();
        }
    }
}
