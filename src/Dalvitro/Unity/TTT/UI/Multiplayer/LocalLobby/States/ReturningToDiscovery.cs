/*
 * Waits for the lobby dialog to finish animating out before switching to Discovering.
 */
namespace Dalvitro.Unity.TTT.UI.Multiplayer.LocalLobby.States
{
    public class ReturningToDiscovery : LobbyState
    {
        public ReturningToDiscovery(LocalLobbyContext c) : base(c)
        {
        }

        public override void Enter()
        {
            c.View.AnimateDialogueOut(OnComplete);
        }

        private void OnComplete()
        {
            TransitionTo(new Discovering(c));
        }
    }
}
