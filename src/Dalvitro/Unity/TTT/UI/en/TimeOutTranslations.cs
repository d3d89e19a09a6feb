/*
 * Supplies the English ticker and title for the multiplayer time-out screen through
 * ITimeOutTranslations. Each property wraps a TimeOut_ Text key in a new LocalText on every read.
 */
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens.Multiplayer;
using Dalvitro.Unity.TTT.Translations;

namespace Dalvitro.Unity.TTT.UI.en
{
    public class TimeOutTranslations : ITimeOutTranslations
    {
        public LocalText Ticker
        {
            get { return new LocalText(Text.TimeOut_Ticker); }
        }

        public LocalText Title
        {
            get { return new LocalText(Text.TimeOut_Title); }
        }
    }
}
