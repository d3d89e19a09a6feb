
/*
 * LocalText Won and Lose captions for the multiplayer match results splash.
 */
namespace Dalvitro.Unity.TTT.UI.Translations.Screens.Multiplayer 
{
    ///<summary>Maps to (I18N/MultiplayerMatchResultsSplash)</summary>
    public interface IMultiplayerMatchResultsSplashTranslations 
    {
        LocalText Won { get; }
        LocalText Lose { get; }
    }
}
