namespace Dalvitro.Unity.TTT.Multiplayer.Match.GuestHumanPlayer
{
	/// <summary>
	/// Steps of the guest's own player through serve and rally.
	/// </summary>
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
