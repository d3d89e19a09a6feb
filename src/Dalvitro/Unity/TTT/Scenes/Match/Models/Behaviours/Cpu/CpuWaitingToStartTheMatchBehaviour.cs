/*
 * Keeps the computer player walking to its waiting spot and jiggling until the umpire's first
 * call. UmpireSaysServeWhenReady then hands off to serving, and OpponentIsServing hands off to
 * receiving.
 */
using Dalvitro.Unity.TTT.Scenes.Match.Models.Behaviours.Events;

namespace Dalvitro.Unity.TTT.Scenes.Match.Models.Behaviours.Cpu
{
    public class CpuWaitingToStartTheMatchBehaviour : CpuBehaviour
    {
        public override void Load()
        {
            When(YouAreWaitingForTheMatchToStart).YouMust(WalkToYourWaitingPosition).And(JiggleAroundToShowThatYouAreReady).AndIfThe<UmpireSaysServeWhenReady>(ItsYourTurnToServe).OrIfThe<OpponentIsServing>(ItsTheOpponentsTurnToServe);
            When(ItsYourTurnToServe).YouMust(switchToServingBehaviour);
            When(ItsTheOpponentsTurnToServe).YouMust(switchToReceivingServiceBehaviour);
        }
    }
}
