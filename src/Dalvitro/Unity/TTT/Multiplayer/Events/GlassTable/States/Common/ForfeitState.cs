/*
 * End-of-match state for a forfeit. It shows the forfeit screen naming the player who forfeited.
 * On enter it broadcasts HumanForfeits and records the event as lost when the forfeiter's name
 * equals Player 1's name, and as won otherwise.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using MatchBroadcastEvents = Dalvitro.Unity.TTT.Scenes.Match.Controllers.MatchBroadcastEvents;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.States.Common
{
    public class ForfeitState : EventCompleteState
    {
        private readonly string forfeiter;

        public ForfeitState(GlassTableContext c, string forfeiter) : base(c)
        {
            this.forfeiter = forfeiter;
        }

        protected override void OnDisplayMatchResults()
        {
            // A null forfeiter is shown as an empty name.
            View.DisplayForfeit(C.Session, forfeiter ?? "", Model.Player1, Model.Player2, OnContinueToNextMatch, OnQuit, OnContinueToMainMenu)
                .DisposeWith(this);
        }

        protected override void OnEnter()
        {
            base.OnEnter();
            Broadcast<MatchBroadcastEvents.HumanForfeits>(new MatchBroadcastEvents.HumanForfeits());

            // A null forfeiter compares unequal to a non-null Player 1 name, so it is recorded as
            // a win.
            Analytics.Track.EventCompletedMultiplayer(
                              Model.P1PrestigeWon,
                              forfeiter == Model.Player1.Name
                                  ? Analytics.EventResult.Lost
                                  : Analytics.EventResult.Won,
                              C.PlayTimeTracker.SessionElapsedMilliseconds);
        }
    }
}
