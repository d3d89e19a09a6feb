/*
 * Ends a glass table event as a win: entering runs the base entry steps, then broadcasts a human
 * match win and tracks a won result, and showing results opens the winner's view with both scores
 * and the continue, quit and main menu callbacks.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using MatchBroadcastEvents = Dalvitro.Unity.TTT.Scenes.Match.Controllers.MatchBroadcastEvents;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.States.Common
{
    public class EventWonState : EventCompleteState
    {
        public EventWonState(GlassTableContext c) 
            : base(c) { }

        protected override void OnDisplayMatchResults()
        {
            // Player1's score is passed before Player2's, and DisposeWith ties the view to this
            // state's lifetime.
            View.DisplayMatchResultsForWinner(C.Session, Model.Player1, Model.Player2,
                Model.Player1.ScoreCard.Score,
                Model.Player2.ScoreCard.Score,
                OnContinueToNextMatch,
                OnQuit,
                OnContinueToMainMenu).DisposeWith(this);
        }

        protected override void OnEnter()
        {
            base.OnEnter();

            // The win broadcast and analytics fire on entry, before the results exchange with P2
            // has completed.
            Broadcast<MatchBroadcastEvents.HumanWinsMajorMatch>(new MatchBroadcastEvents.HumanWinsMajorMatch());

            // The elapsed time comes from the play time tracker's session count, in milliseconds.
            Analytics.Track.EventCompletedMultiplayer(
                            Model.P1PrestigeWon,
                            Analytics.EventResult.Won,
                            C.PlayTimeTracker.SessionElapsedMilliseconds);
        }
    }
}
