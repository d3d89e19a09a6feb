/*
 * Exchanges end-of-match results with the other player before showing them. On enter it disables
 * input, sends Player 1's results as a P2MatchResultsCommand and subscribes for the same command
 * type from the peer. Results are displayed in one of two cases. Either Joiner has seen both the
 * peer's acknowledgement and the peer's results, or the one-second timeout has fired. Subclasses
 * choose what the results screen shows and pass the protected continue and quit handlers to it as
 * callbacks. A connection failure leads to the connection-failed state only while results are not
 * yet displayed.
 */
using System;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Commands;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.States.Common
{
    public abstract class EventCompleteState : GlassTableState
    {
        /// <summary>
        /// Calls DisplayMatchResults once the peer has both acknowledged our results and sent its
        /// own.
        /// </summary>
        readonly Joiner joiner;
        bool resultsDisplayed;

        protected EventCompleteState(GlassTableContext c) : base(c)
        {
            joiner = new Joiner(DisplayMatchResults);
        }

        public override void ConnectionFailed()
        {
            // Once results are displayed, a connection failure leaves the current state as it is.
            if (resultsDisplayed) return;

            C.TransitionTo_ConnectionFailedState();
        }

        void OnUpdateMatchResultsCommandReceived(P2MatchResultsCommand cmd)
        {
            // Unsubscribing first means only the first incoming results command is applied to
            // Player 2.
            Network.UnsubscribeFrom<P2MatchResultsCommand>(OnUpdateMatchResultsCommandReceived);
            C.Model.UpdatePlayer2(cmd.GoodSportBonus, cmd.LevelBonusPercentage, cmd.PrestigeBeforeMatch, cmd.LuckyDipRange, cmd.SkinId, cmd.WinnerBonus);
            Network.Acknowledge(cmd, 1);
            joiner.ReceivedUpdateFromP2();
        }

        private void SwitchToMainMenu()
        {
            C.SwitchToMainMenu();
        }

        protected override void OnEnter()
        {
            View.DisableInput();

            var r = C.Model.Player1.Results;
            var cmd = new P2MatchResultsCommand(
                              r.GoodSportBonus,
                              r.LevelBonusPercentage,
                              r.PrestigeBeforeMatch,
                              r.LuckyDipRange,
                              r.SkinId,
                              r.WinnerBonus);

            Network.SubscribeTo<P2MatchResultsCommand>(OnUpdateMatchResultsCommandReceived, this);

            Network.Execute(cmd)
                   .OnAcknowledged(joiner.P2AcknowledgedOurUpdate)
                   .TimeOutAfter(1, () =>
                   {
                       // cancel in case the timeout happens first
                       Network.UnsubscribeFrom<P2MatchResultsCommand>(OnUpdateMatchResultsCommandReceived);
                       // After 1 second, the results are shown with whatever P2 data has arrived
                       // so far; the timeout also ends the wait for the acknowledgement.
                       DisplayMatchResults();
                   })
                   .Run();
        }

        private void DisplayMatchResults()
        {
            // The flag is set before the subclass draws, so ConnectionFailed ignores any failure
            // from this point on.
            resultsDisplayed = true;
            OnDisplayMatchResults();
        }

        protected void OnContinueToMainMenu()
        {
            SwitchToMainMenu();
        }

        protected void OnContinueToNextMatch()
        {
            C.TransitionTo_MultiplayerMenu();
        }

        protected void OnQuit()
        {
            SwitchToMainMenu();
        }

        protected abstract void OnDisplayMatchResults();


        /// <summary>
        /// Calls onJoined as soon as both flags are set. The flags are never cleared, so any later
        /// call to either method calls onJoined again.
        /// </summary>
        class Joiner
        {
            readonly Action onJoined;
            bool acknowledged;
            bool received;

            public Joiner(Action onJoined)
            {
                this.onJoined = onJoined;
            }

            public void P2AcknowledgedOurUpdate()
            {
                acknowledged = true;
                Test();
            }

            public void ReceivedUpdateFromP2()
            {
                received = true;
                Test();
            }

            private void Test()
            {
                if (acknowledged && received)
                    onJoined();
            }
        }
    }
}
