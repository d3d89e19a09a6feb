/*
 * Drives a CPU player through a rally as a chain of states: waiting for the opponent's hit,
 * tracking the ball over the net, returning it, then waiting again. Each When block attaches entry
 * actions and event-driven transitions through the PlayerBehaviour builders. Once a point ends,
 * the CPU walks back and hands control to the serving or receiving behaviour, depending on which
 * umpire event comes next.
 */
using Lanrimex.Core.Diagnostics;
using Dalvitro.Unity.States;
using Dalvitro.Unity.TTT.Scenes.Match.Models.Behaviours.Events;

namespace Dalvitro.Unity.TTT.Scenes.Match.Models.Behaviours.Cpu
{
    public class CpuRallyingBehaviour : CpuBehaviour
    {
        public override void Load()
        {
            // PlayerBehaviour.When keeps the first state passed to it as the initial state, so
            // this block must stay first for a reset rally to start here.
            When(ItsYourOpponentsTurnToHitTheBall)
                .IfThe<OpponentHitsTheBall>(YouAreWaitingForTheBallToCrossTheNet)
                .OrIfThe<UmpireSaysPointComplete>(ThePointIsOver);

            When(YouAreWaitingForTheBallToCrossTheNet)
                .YouMust(FollowTheBall)
                .And(PositionYourselfToHit)
                .AndIfThe<BallCrossesTheNet>(TheBallIsOnYourSideOfTheTable)
                .OrIfThe<UmpireSaysGoodReturn>(TheBallIsInPlay)
                .Otherwise(ThePointIsOver);

            When(TheBallIsOnYourSideOfTheTable)
                .IfThe<UmpireSaysGoodReturn>(TheBallIsInPlay)
                .AndIfThe<UmpireSaysPointComplete>(ThePointIsOver);

            When(TheBallIsInPlay)
                .YouMust(HitTheBallWhenYouAreCloseEnough)
                .AndIfThe<BallIsHit>(ItsYourOpponentsTurnToHitTheBall)
                .Otherwise(ThePointIsOver);

            When(ThePointIsOver)
                .YouMust(WalkToYourWaitingPosition)
                .And(IgnoreAnyBallMovements)
                .AndIfThe<UmpireSaysServeWhenReady>(ItsYourTurnToServe)
                .OrIfThe<OpponentIsServing>(YourOpponentIsServing);

            When(ItsYourTurnToServe)
                .YouMust(switchToServingBehaviour);

            When(YourOpponentIsServing)
                .YouMust(switchToReceivingServiceBehaviour);
        }
    }
}
