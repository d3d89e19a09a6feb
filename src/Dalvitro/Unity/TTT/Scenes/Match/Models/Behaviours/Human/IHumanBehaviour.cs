/*
 * Handles player events and exposes nine parameterless events covering service steps, following
 * the ball, stopping hits, and choosing return, basic or tossed service shots.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Models.Behaviours.Human
{
	public interface IHumanBehaviour
	{
		event BehaviourEventHandler CompleteYourServiceSteps;
		
		event BehaviourEventHandler DontHitTheBallAnymore;
		event BehaviourEventHandler FollowTheBall;
		event BehaviourEventHandler PrepareToServeTheBall;
		event BehaviourEventHandler ServeTheBall;
		event BehaviourEventHandler StopFollowingTheBall;

		event BehaviourEventHandler UseTheReturnShot;
		event BehaviourEventHandler UseTheBasicServiceShot;
		event BehaviourEventHandler UseTheTossedServiceShot;

		void Handle( IPlayerEvent @event );
	}
}
