/*
 * Final state after any connection loss: shows the disconnected message, and its continue action
 * sends the player to the main menu. It overrides no event handlers, so later events are ignored.
 */
namespace Dalvitro.Unity.TTT.UI.Multiplayer.MatchResults.States
{
    public class Disconnected : MatchResultsState
    {
        public Disconnected(MatchResultsContext c) : base(c)
        {
        }

        public override void Enter()
        {
            view.Disconnected(OnContinue);
        }

        private void OnContinue() 
        {
            c.Presenter.ContinueToMainMenu();
        }
    }
}
