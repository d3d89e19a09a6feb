/*
 * Once the view's times-up display calls back, it compares final scores: a higher P1 score wins, a
 * lower one loses, and a tie goes to extra time. Play-time tracking is paused on entry.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.States.Common
{
    public class TimesUpState : GlassTableState
    {
        public TimesUpState(GlassTableContext c) : base(c) {}

        public override void ConnectionFailed() {}

        public override void P1Forfeited()
        {
            // Time is up here, so the forfeit records the full elapsed fraction, 1.
            Handle_P1Forfeited(1);
        }

        public override void P2Forfeited()
        {
            Handle_P2Forfeited(1);
        }

        private void TransitionBasedOnResults()
        {
            var p1Score = C.Model.Player1.ScoreCard.Score;
            var p2Score = C.Model.Player2.ScoreCard.Score;

            if (p1Score > p2Score)
            {
                Model.Player1Wins();
                C.TransitionTo_EventWonState();
            }
            else if (p1Score < p2Score)
            {
                Model.Player2Wins();
                C.TransitionTo_EventLostState();
            }
            else
            {
                C.TransitionTo_ExtraTimeState();
            }
        }

        protected override void OnEnter()
        {
            View.TimesUp(TransitionBasedOnResults);
            C.PlayTimeTracker.PauseAndSave();
        }
    }
}
