/*
 * Ends a match by forfeit. It reuses the match-complete flow from the base class, and it shows the
 * forfeit results screen when that flow asks for results. On entry it broadcasts the human
 * forfeit, stops and saves the play-time tracker, and sends one analytics event. The event carries
 * player one's prestige, a won or lost result and the session time. The results screen is kept in
 * a field so that leaving the state can dispose it.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Analytics;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.UI.Match.Interfaces;
using MatchBroadcastEvents = Dalvitro.Unity.TTT.Scenes.Match.Controllers.MatchBroadcastEvents;

namespace Dalvitro.Unity.TTT.UI.Match.CommonStates
{
    public class ForfeitState : MatchCompleteState
    {
        /// <summary>
        /// Null until OnDisplayMatchResults runs, so it can still be null when OnLeave runs.
        /// </summary>
        IMultiplayerMatchResults resultsScreen;

        public ForfeitState(IMatchStateMachine sm, IMatchStatePresenter p) : base(sm, p)
        {
        }

        public string PlayerName { private get; set;}

        protected override void OnDisplayMatchResults()
        {
            // A null PlayerName is passed as an empty string.
            resultsScreen = view.DisplayForfeit(PlayerName ?? "", model.Player1, model.Player2,
                OnContinueToNextMatch, OnQuit, OnContinueToMainMenu);
        }

        protected override void OnEnter()
        {
            // The base entry logic runs first, before the forfeit broadcast and the tracking.
            base.OnEnter();

            Broadcast(new MatchBroadcastEvents.HumanForfeits());

            // The tracker is paused and saved before SessionElapsedMilliseconds is read below, so
            // the time reported is the one just saved.
            model.PlayTimeTracker.PauseAndSave();

            // Only a WonByDefault outcome for player one counts as Won. Any other outcome is
            // reported as Lost.
            var result = model.Player1.Results.Outcome == Models.Multiplayer.MatchOutcomes.WonByDefault
                            ? EventResult.Won
                            : EventResult.Lost;

            Track.EventCompletedMultiplayer((int)model.Player1.Results.PrestigeWon,
                                            result,
                                            model.PlayTimeTracker.SessionElapsedMilliseconds);
        }

        protected override void OnLeave()
        {
            resultsScreen.DisposeIfNotNull();
        }
    }
}
