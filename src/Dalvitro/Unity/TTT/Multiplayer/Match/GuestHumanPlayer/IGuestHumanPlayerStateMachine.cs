/*
 * Operations the guest player states call on their controller, which implements them explicitly so
 * they stay off its public surface.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Match.GuestHumanPlayer
{
    public interface IGuestHumanPlayerStateMachine
    {
        void CompleteServiceSteps();
        void FollowTheBall();
        void PrepareToServeTheBall();
        void ServeTheBall();
        void StopFollowingTheBall();
        void TransitionTo_Rallying();
        void UseTheBasicServiceShot();
        void UseTheReturnShot();
        void UseTheTossedServiceShot();
    }
}
