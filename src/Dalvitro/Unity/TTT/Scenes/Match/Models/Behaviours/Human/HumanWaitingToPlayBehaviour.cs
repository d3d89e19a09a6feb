/*
 * No actions run until the umpire's first call. Then UmpireSaysServeWhenReady switches to serving,
 * and OpponentIsServing switches to receiving.
 */
using Dalvitro.Unity.TTT.Scenes.Match.Models.Behaviours.Events;

namespace Dalvitro.Unity.TTT.Scenes.Match.Models.Behaviours.Human
{
    public class HumanWaitingToPlayBehaviour : HumanBehaviour
    {
        public override void Load()
        {
            When(YouAreWaitingForTheMatchToStart).WhenThe<UmpireSaysServeWhenReady>(ItsYourTurnToServe).OrIfThe<OpponentIsServing>(ItsTheOpponentsTurnToServe);
            When(ItsYourTurnToServe).YouMust(switchToServingBehaviour);
            When(ItsTheOpponentsTurnToServe).YouMust(switchToReceivingServiceBehaviour);
        }
    }
}
