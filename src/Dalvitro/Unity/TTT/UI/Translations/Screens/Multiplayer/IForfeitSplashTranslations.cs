
namespace Dalvitro.Unity.TTT.UI.Translations.Screens.Multiplayer {
    //Key (ForfeitTextScreen)
    //Maps To (Multiplayer/ForfeitTextScreen/)
    public interface IForfeitSplashTranslations {
        /// <summary>
        /// Single line shown on the forfeit splash.
        /// </summary>
        LocalText Text { get; }
    }

}
