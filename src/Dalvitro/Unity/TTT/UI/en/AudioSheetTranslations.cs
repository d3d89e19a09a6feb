/*
 * Supplies the English labels for the audio sheet: its title, a ticker and the ambient, ball and
 * music entries. Each is a new LocalText built per read from AudioSheet_ Text members.
 */
using Dalvitro.Unity.TTT.Translations;
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens.Widget;

namespace Dalvitro.Unity.TTT.UI.en {

    public class AudioSheetTranslations : IAudioSheetTranslations {

        public LocalText Ambient => new LocalText(Text.AudioSheet_Ambient);
        public LocalText Ball => new LocalText(Text.AudioSheet_Ball);
        public LocalText Music => new LocalText(Text.AudioSheet_Music);
        public LocalText Ticker => new LocalText(Text.AudioSheet_Ticker);
        public LocalText Title => new LocalText(Text.AudioSheet_Title);

    }

}
