/*
 * Multiplayer menu clicks reported by the view: back, invite and help.
 */
namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Views
{
    public interface IMultiplayerMenuCallbacks
    {
        void OnBackButtonClicked();

        void OnInviteClicked();

        void OnHelpClicked();
    }
}
