/*
 * LocalText text for configuring a versus match: a title, guest and host tickers, best-of and
 * minis panel labels, and bat selector speed and control captions.
 */
using Dalvitro.Unity.TTT.UI.Translations;

namespace Dalvitro.Unity.TTT.UI.Translations.Screens.Multiplayer 
{
    ///<summary>Maps to (I18N/VersusConfig)</summary>
    public interface IVersusConfigTranslations 
    {
        LocalText TickerGuest { get; }
        LocalText TickerHost { get; }
        LocalText Title { get; }
        LocalText BestOf { get; }
        LocalText MinisPanel { get; }
        LocalText BatSelectorSpeed { get; }
        LocalText BatSelectorControl { get; } 
    }
}
