/*
 * Human receiving rules, starting from ItsTheOpponentsTurnToServe. A good service puts the player
 * into returning with the return shot while following the ball, and a good return hands off to
 * rallying. After ThePointIsOver, ServeWhenReady switches to serving. OpponentIsServing goes back
 * to ItsTheOpponentsTurnToServe within this same behaviour, since there is no switch rule for that
 * state here.
 */
using Dalvitro.Unity.TTT.Scenes.Match.Models.Behaviours.Events;

namespace Dalvitro.Unity.TTT.Scenes.Match.Models.Behaviours.Human
{
    public class HumanReceivingServiceBehaviour : HumanBehaviour
    {
        public override void Load()
        {
            When(ItsTheOpponentsTurnToServe).IfThe<UmpireSaysGoodService>(YouAreWaitingToHitTheBall).OrIfThe<UmpireSaysPointComplete>(ThePointIsOver);
            When(YouAreWaitingToHitTheBall).YouMust(useTheReturnShot).And(followTheBall).AndIfThe<BallIsHit>(YouAreWaitingForTheUmpiresVerdict).OrIfThe<UmpireSaysPointComplete>(ThePointIsOver);
            When(YouAreWaitingForTheUmpiresVerdict).IfThe<UmpireSaysGoodReturn>(YouAreWaitingForYourOpponentToReturnTheBall).OrIfThe<UmpireSaysPointComplete>(ThePointIsOver);
            When(ThePointIsOver).YouMust(stopFollowingTheBall).AndIfThe<UmpireSaysServeWhenReady>(ItsYourTurnToServe).OrIfThe<OpponentIsServing>(ItsTheOpponentsTurnToServe);
            When(ItsYourTurnToServe).YouMust(switchToServingBehaviour);
            When(YouAreWaitingForYourOpponentToReturnTheBall).YouMust(switchToRallyingBehaviour);
        }
    }
}
