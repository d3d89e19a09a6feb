/*
 * Lobby state shown after the other player declines an invitation. It names that player and
 * returns to discovery once the player continues.
 */
namespace Dalvitro.Unity.TTT.UI.Multiplayer.LocalLobby.States
{
    public class InvitationDeclined : LobbyState
    {
        private readonly string p2Name;

        public InvitationDeclined(LocalLobbyContext c, string p2Name) : base(c)
        {
            this.p2Name = p2Name;
        }

        public override void Enter()
        {
            c.View.InvitationDeclined(p2Name, OnContinue);
        }

        private void OnContinue()
        {
            TransitionTo(new ReturningToDiscovery(c));
        }
    }
}
