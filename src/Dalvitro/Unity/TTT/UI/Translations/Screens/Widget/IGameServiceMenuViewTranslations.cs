/*
 * LocalText labels for the game service menu: a welcome line, achievements and leaderboards
 * entries, a sign-out option and a goodbye line.
 */
using Dalvitro.Unity.TTT.UI.Translations;
namespace Dalvitro.Unity.TTT.UI.Translations.Screens.Widget
{
    //Key (GameServiceMenuView) 
    //Maps To       (I18N/GameServiceMenuView)

    public interface IGameServiceMenuViewTranslations
    {
        LocalText Achievements { get; } 
        LocalText Goodbye { get; } 
        LocalText Leaderboards { get; } 
        LocalText SignOut { get; }
        LocalText WelcomePlayer { get; }
    }
}
