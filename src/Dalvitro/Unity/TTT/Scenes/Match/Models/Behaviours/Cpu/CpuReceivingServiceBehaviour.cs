/*
 * Drives a CPU player from waiting for the opponent's serve, through judging and returning it,
 * until control passes to the rallying behaviour. A let service makes it dodge the ball and wait
 * for the next serve again. A finished point leads to serving or to receiving again, depending on
 * the umpire's next event.
 */
using Lanrimex.Core.Diagnostics;
using Dalvitro.Unity.States;
using Dalvitro.Unity.TTT.Scenes.Match.Models.Behaviours.Events;

namespace Dalvitro.Unity.TTT.Scenes.Match.Models.Behaviours.Cpu
{
    public class CpuReceivingServiceBehaviour : CpuBehaviour
    {
        public override void Load()
        {
            // Being the first When call, this state becomes the initial one, and its three entry
            // actions run in the order they are chained.
            When(ItsTheOpponentsTurnToServe)
                .YouMust(WalkToYourWaitingPosition)
                .And(IgnoreAnyBallMovements)
                .And(JiggleAroundToShowThatYouAreReady)
                .AndIfThe<OpponentHitsTheBall>(YouAreWaitingForTheBallToCrossTheNet)
                .OrIfThe<UmpireSaysBadService>(ThePointIsOver);

            When(YouAreWaitingForTheBallToCrossTheNet)
                .YouMust(FollowTheBall)
                .But(DontLeanOverTheTable)
                .AndIfThe<BallCrossesTheNet>(TheBallIsOnYourSideOfTheTable)
                .Otherwise(ThePointIsOver);

            When(TheBallIsOnYourSideOfTheTable)
                .IfThe<UmpireSaysGoodService>(TheBallIsInPlay)
                .OrIfThe<UmpireSaysLetService>(ItsALetService)
                .OrIfThe<BallIsHeadingOutOfBounds>(ThePointIsOver)
                .OrIfThe<UmpireSaysPointComplete>(ThePointIsOver);

            When(TheBallIsInPlay)
                .YouMust(HitTheBallWhenYouAreCloseEnough)
                .AndIfThe<BallIsHit>(YouAreWaitingForTheUmpiresVerdict)
                .Otherwise(ThePointIsOver);

            When(ItsALetService)
                .YouMust(AvoidTheBall)
                .AndWhenThe<OpponentIsServing>(ItsTheOpponentsTurnToServe);

            // The CPU switches to rallying only after the umpire accepts the return; a completed
            // point skips that switch.
            When(YouAreWaitingForTheUmpiresVerdict)
                .IfThe<UmpireSaysGoodReturn>(YouAreWaitingForYourOpponentToReturnTheBall)
                .OrIfThe<UmpireSaysPointComplete>(ThePointIsOver);

            When(ThePointIsOver)
                .YouMust(IgnoreAnyBallMovements)
                .AndIfThe<UmpireSaysServeWhenReady>(ItsYourTurnToServe)
                .OrIfThe<OpponentIsServing>(ItsTheOpponentsTurnToServe);

            When(ItsYourTurnToServe)
                .YouMust(switchToServingBehaviour);

            When(YouAreWaitingForYourOpponentToReturnTheBall)
                .YouMust(switchToRallyingBehaviour);
        }
    }
}
