/*
 * End-of-match state for a lost match. On top of the shared results exchange, it broadcasts
 * HumanLosesMatch and records the event as lost, with the prestige won and the elapsed session
 * time. When results are ready it shows the loser's results screen with both players and their
 * scores. DisposeWith ties the screen's lifetime to this state.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using MatchBroadcastEvents = Dalvitro.Unity.TTT.Scenes.Match.Controllers.MatchBroadcastEvents;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.States.Common
{
    public class EventLostState : EventCompleteState
    {
        public EventLostState(GlassTableContext c)
            : base(c)
        {
        }

        protected override void OnDisplayMatchResults()
        {
            View.DisplayMatchResultsForLoser(C.Session,
                                            Model.Player1,
                                            Model.Player2,
                                            Model.Player1.ScoreCard.Score,
                                            Model.Player2.ScoreCard.Score,
                                            OnContinueToNextMatch,
                                            OnQuit,
                                            OnContinueToMainMenu).DisposeWith(this);
        }

        protected override void OnEnter()
        {
            // The base call runs first, so the results command is already sent and the
            // subscription in place before the broadcast and the analytics call.
            base.OnEnter();
            Broadcast<MatchBroadcastEvents.HumanLosesMatch>(new MatchBroadcastEvents.HumanLosesMatch());

            Analytics.Track.EventCompletedMultiplayer(
                              Model.P1PrestigeWon,
                              Analytics.EventResult.Lost,
                              C.PlayTimeTracker.SessionElapsedMilliseconds);
        }
    }
}
