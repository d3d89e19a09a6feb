/*
 * Idles until the opponent hits, then moves the player to rallying.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Match.GuestHumanPlayer
{
    public class GuestHumanPlayerWaitingState : GuestHumanPlayerState
    {
        public GuestHumanPlayerWaitingState(IGuestHumanPlayerStateMachine sm) :
            base(sm)
        {
        }

        public override void BallHitByPlayer2()
        {
            sm.TransitionTo_Rallying();
        }
    }
}
