
namespace Dalvitro.Unity.TTT.UI.Translations.Screens.Multiplayer {
    //Key (TimeOutTranslatable)
    //Maps To (I18N/TimeOutTranslatable)
    public interface ITimeOutTranslations {
        /// <summary>
        /// Title and ticker for the time out screen.
        /// </summary>
        LocalText Title { get; }
        LocalText Ticker { get;}
    }
}
