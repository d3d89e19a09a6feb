/*
 * Defines the human player's point cycle for the little house event as states joined by player
 * events. The cycle runs serve, toss and hit, then loops on returning the ball while the umpire
 * keeps calling it in play. Any other event in a state ends the point, and the next serve call
 * starts a new one. UmpireSaysItsInPlay is an empty marker event used for those in-play calls.
 */
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Models.Behaviours.Events;
using Dalvitro.Unity.TTT.Scenes.Match.Models.Behaviours.Human;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.LittleHouse
{
    public class UmpireSaysItsInPlay : IPlayerEvent {}

    public class LittleHouseHumanBehaviour : HumanBehaviour
	{
		public override void Load()
		{
			When(YouAreWaitingForTheMatchToStart).WhenThe<UmpireSaysServeWhenReady>(YouHaveBeenToldToServe);

			When(YouHaveBeenToldToServe)
				.YouMust(useTheServiceShot)
				.And(prepareToServeTheBall)
				.AndIfThe<BallIsTossed>(TheBallIsTossed)
				.AndWhenThe<BallIsHit>(TheBallIsHit)
				.Otherwise(ThePointIsOver);

			When(TheBallIsTossed)
				.YouMust(useTheTossedServiceShot)
				.AndIfThe<BallIsHit>(TheBallIsHit)
				.Otherwise(ThePointIsOver);

			When(TheBallIsHit)
				.YouMust(serveTheBall)
				.AndIfThe<UmpireSaysItsInPlay>(YouAreWaitingToHitTheBall)
				.Otherwise(ThePointIsOver);

			When(YouAreWaitingToHitTheBall)
				.YouMust(useTheReturnShot)
				.And(followTheBall)
				.AndIfThe<BallIsHit>(YouAreWaitingForTheUmpiresVerdict)
				.Otherwise(ThePointIsOver);

			// After a return, only an in-play call loops back to hitting; anything else ends the
			// point.
			When(YouAreWaitingForTheUmpiresVerdict)
				.IfThe<UmpireSaysItsInPlay>(YouAreWaitingToHitTheBall)
				.Otherwise(ThePointIsOver);

			When(ThePointIsOver)
				.YouMust(stopFollowingTheBall)
				.And(dontHitTheBallAnymore)
				.AndWhenThe<UmpireSaysServeWhenReady>(YouHaveBeenToldToServe);
		}
	}
}
