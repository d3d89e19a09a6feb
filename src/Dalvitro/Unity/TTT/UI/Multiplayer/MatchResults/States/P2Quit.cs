/*
 * Opponent left: closes the local connection, shows the opponent's name in the disconnect message,
 * and moves to Disconnected when the player continues.
 */
namespace Dalvitro.Unity.TTT.UI.Multiplayer.MatchResults.States
{
    public class P2Quit : MatchResultsState
    {
        public P2Quit(MatchResultsContext c) : base(c)
        {
        }

        public override void Enter()
        {
            network.Disconnect();
			var p2Name = session.Player2.Name;
			view.P2Disconnected(p2Name, OnContinue);
        }

        private void OnContinue()
        {
			c.TransitionTo(new Disconnected(c));
        }
    }
}
