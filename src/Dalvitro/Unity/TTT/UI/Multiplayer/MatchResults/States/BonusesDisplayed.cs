/*
 * After the local bonus display, sends a MatchResultsBonusesDisplayedCommand through Synchronise
 * with a 5f time limit. When the other side confirms, the view is told both are waiting, and the
 * state moves to WaitingForBothPlayers. A time-out or connection failure goes through
 * NetworkFailed to Disconnected.
 */
namespace Dalvitro.Unity.TTT.UI.Multiplayer.MatchResults.States
{
    using Dalvitro.Unity.Extensions;
    using Dalvitro.Unity.TTT.Multiplayer.Networking.Commands;

    public class BonusesDisplayed : MatchResultsState
    {
        private IDisposeToken syncToken;

        public BonusesDisplayed(MatchResultsContext c) : base(c)
        {
        }

        public override void Enter()
        {
            syncToken = network.Synchronise<MatchResultsBonusesDisplayedCommand>(new MatchResultsBonusesDisplayedCommand(), 5f, OnP2DisplayedBonuses, OnTimeOut);
        }

        public override void Leave()
        {
            // Disposing the sync token on leave stops a late confirmation or time-out from firing
            // after another state has taken over.
            syncToken.DisposeIfNotNull();
        }

        public override void NetworkFailed()
        {
            TransitionTo(new NetworkFailed(c, new Disconnected(c)));
        }
        
        
        private void OnP2DisplayedBonuses()
        {
            c.Presenter.View.WaitingForBothPlayers();
            TransitionTo(new WaitingForBothPlayers(c));
        }

        private void OnTimeOut()
        {
            // Disconnects before showing the failure, so the connection is closed even though the
            // screen moves on to Disconnected.
            network.Disconnect();
            TransitionTo(new NetworkFailed(c, new Disconnected(c)));
        }
    }
}
