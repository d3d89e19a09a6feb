/*
 * LocalText messages about the platform game service: sign-in status and actions, online
 * multiplayer being unavailable, an evaluation-version notice, and an upgrade-required prompt with
 * its own line for upgrading Google Play.
 */
using Dalvitro.Unity.TTT.UI.Translations;
namespace Dalvitro.Unity.TTT.UI.Translations.Screens.Widget
{
    //Key (GameCenterTranslations) 
    //Maps To       (I18N/GameCenterTranslations)
    public interface IGameServiceTranslations
    {
        LocalText SorryButOnlineMultiplayerIsUnavailable { get; }
        LocalText YoureNotSignedIn { get; }
        LocalText GameCenter { get; }
        LocalText SignIn { get; }
        LocalText AreYouSignedInToGameCenter { get; } 
        LocalText SignOut { get; }
        LocalText EvaluationVersion { get; }
        LocalText UpgradeRequired { get; }
        LocalText YouNeedToUpgradeYourGooglePlay { get; }
        LocalText GameServicePlay { get; }
    }
}
