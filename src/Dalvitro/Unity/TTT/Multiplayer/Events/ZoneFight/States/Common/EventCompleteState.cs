/*
 * Swaps end-of-match results with the other player and shows them once the exchange is done.
 * OnEnter sends player 1's results and subscribes to the matching incoming command. The nested
 * Joiner calls DisplayMatchResults only after both halves are done: the peer has acknowledged our
 * command, and we have received theirs. If no acknowledgement arrives within the timeout, the
 * subscription is dropped and the results are shown anyway. Subclasses decide how results look,
 * and pick main menu, next match or quit through the protected handlers.
 */
using System;
using Dalvitro.Unity.TTT.Multiplayer.Events.ZoneFight.States.Common;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Commands;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.ZoneFight.States.Common
{
    public abstract class EventCompleteState : ZoneFightState
    {
        /// <summary>
        /// Fed by two separate network callbacks. It calls DisplayMatchResults once both have
        /// arrived, in either order.
        /// </summary>
        private readonly Joiner joiner;
        /// <summary>
        /// Set when results are shown. From then on a dropped connection no longer leaves this
        /// state.
        /// </summary>
        private bool resultsDisplayed;

        protected EventCompleteState ( ZoneFightContext c ) : base ( c ) { this.joiner = new Joiner ( DisplayMatchResults ); }

        public override void ConnectionFailed()
        {
            // Once results are on screen, a lost connection is ignored, so the player can still
            // read them and choose where to go.
            if ( this.resultsDisplayed ) return;
            this.C.TransitionTo_ConnectionFailedState();
        }

        private void OnUpdateMatchResultsCommandReceived ( P2MatchResultsCommand cmd )
        {
            // Unsubscribing at once means only the first results command from the peer is used.
            Network.UnsubscribeFrom<P2MatchResultsCommand> ( OnUpdateMatchResultsCommandReceived );

            // The peer's command carries its own player 1 results, which become player 2 here.
            this.C.Model.UpdatePlayer2 ( cmd.GoodSportBonus, cmd.LevelBonusPercentage, cmd.PrestigeBeforeMatch, cmd.LuckyDipRange,
                cmd.SkinId, cmd.WinnerBonus );

            // Acknowledging lets the peer's joiner mark its own send as acknowledged.
            Network.Acknowledge ( cmd, 1 );

            this.joiner.ReceivedUpdateFromP2();
        }

        private void SwitchToMainMenu()
        {
            this.C.SwitchToMainMenu();
        }

        protected override void OnEnter()
        {
            // Input stays off while results are exchanged. The subclass's display is responsible
            // for what happens next.
            View.DisableInput();
            var results1 = this.C.Model.Player1.Results;

            var cmd = new P2MatchResultsCommand ( results1.GoodSportBonus, results1.LevelBonusPercentage, results1.PrestigeBeforeMatch,
                results1.LuckyDipRange, results1.SkinId, results1.WinnerBonus );

            // The handler is subscribed before our command goes out, so a reply that comes back at
            // once is still caught.
            Network.SubscribeTo<P2MatchResultsCommand> ( OnUpdateMatchResultsCommandReceived, this );

            // An acknowledgement from the peer goes to the joiner. If none arrives before the
            // timeout, the incoming subscription is dropped and the results are shown with
            // whatever the model holds for player 2.
            Network.Execute ( cmd ).OnAcknowledged ( this.joiner.P2AcknowledgedOurUpdate ).TimeOutAfter ( 1, () =>
            {
                Network.UnsubscribeFrom<P2MatchResultsCommand> ( OnUpdateMatchResultsCommandReceived );
                DisplayMatchResults();
            } ).Run();
        }

        private void DisplayMatchResults()
        {
            // This flag is set before the subclass hook runs, so a connection failure raised
            // during display is already ignored.
            this.resultsDisplayed = true;
            OnDisplayMatchResults();
        }

        protected abstract void OnDisplayMatchResults();

        protected void OnContinueToMainMenu() { SwitchToMainMenu(); }

        protected void OnContinueToNextMatch()
        {
            this.C.TransitionTo_MultiplayerMenu();
        }

        protected void OnQuit() { SwitchToMainMenu(); }

        #region Nested type: Joiner

        private class Joiner
        {
            private readonly Action onJoined;
            private bool acknowledged;
            private bool received;

            public Joiner ( Action onJoined ) { this.onJoined = onJoined; }

            public void P2AcknowledgedOurUpdate() { this.acknowledged = true; Test(); }

            public void ReceivedUpdateFromP2() { this.received = true; Test(); }

            /// <summary>
            /// Called after each flag is set. Only the second of the two calls finds both true and
            /// fires onJoined.
            /// </summary>
            private void Test() { if ( this.acknowledged && this.received ) this.onJoined(); }
        }

        #endregion
    }
}
