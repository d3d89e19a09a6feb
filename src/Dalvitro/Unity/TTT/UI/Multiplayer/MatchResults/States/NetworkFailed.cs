/*
 * Shows the lost-connection message for the session's connection type; when the player continues,
 * it moves to the given next state, which is a Disconnected state wherever shown code creates it.
 */
namespace Dalvitro.Unity.TTT.UI.Multiplayer.MatchResults.States
{
    public class NetworkFailed : MatchResultsState
    {
        private readonly MatchResultsState nextState;

        
        public NetworkFailed(MatchResultsContext c, MatchResultsState nextState) : base(c)
        {
            this.nextState = nextState;
        }

        public override void Enter()
        {
            view.LostConnection(session.ConnectionType, OnContinue);
        }

        private void OnContinue()
        {
            TransitionTo(nextState);
        }
    }
}
