
/*
 * LocalText labels for the audio settings sheet: a title, a ticker, and one label per channel for
 * ambient, ball and music.
 */
namespace Dalvitro.Unity.TTT.UI.Translations.Screens.Widget {
    //Key (AudioTranslatable) 
    //Maps To (I18N/AudioTranslatable)
    public interface IAudioSheetTranslations {
        LocalText Ambient { get; }
        LocalText Ball { get; }
        LocalText Music { get; }
        LocalText Ticker { get; }
        LocalText Title { get; }
    }
}
