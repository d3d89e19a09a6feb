/*
 * Human rally cycle. After the opponent's good return, the player waits to hit using the return
 * shot while following the ball. Once BallIsHit arrives, the umpire's good return leads to
 * YouAreWaitingForYourOpponentToReturnTheBall, which raises switchToRallyingBehaviour.
 * UmpireSaysPointComplete at any waiting step ends the point and stops following the ball; then
 * ServeWhenReady or OpponentIsServing chooses serving or receiving.
 */
using Dalvitro.Unity.TTT.Scenes.Match.Models.Behaviours.Events;

namespace Dalvitro.Unity.TTT.Scenes.Match.Models.Behaviours.Human
{
    public class HumanRallyingBehaviour : HumanBehaviour
    {
        public override void Load()
        {
            When(ItsYourOpponentsTurnToHitTheBall).IfThe<UmpireSaysGoodReturn>(YouAreWaitingToHitTheBall).OrIfThe<UmpireSaysPointComplete>(ThePointIsOver);
            When(YouAreWaitingToHitTheBall).YouMust(useTheReturnShot).And(followTheBall).AndIfThe<BallIsHit>(YouAreWaitingForTheUmpiresVerdict).OrIfThe<UmpireSaysPointComplete>(ThePointIsOver);
            When(YouAreWaitingForTheUmpiresVerdict).IfThe<UmpireSaysGoodReturn>(YouAreWaitingForYourOpponentToReturnTheBall).OrIfThe<UmpireSaysPointComplete>(ThePointIsOver);
            When(ThePointIsOver).YouMust(stopFollowingTheBall).AndIfThe<UmpireSaysServeWhenReady>(ItsYourTurnToServe).OrIfThe<OpponentIsServing>(ItsTheOpponentsTurnToServe);
            When(YouAreWaitingForYourOpponentToReturnTheBall).YouMust(switchToRallyingBehaviour);
            When(ItsYourTurnToServe).YouMust(switchToServingBehaviour);
            When(ItsTheOpponentsTurnToServe).YouMust(switchToReceivingServiceBehaviour);
        }
    }
}
