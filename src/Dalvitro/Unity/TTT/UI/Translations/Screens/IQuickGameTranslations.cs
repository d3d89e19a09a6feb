/*
 * LocalText labels for the quick game screen: a ticker line, an armed-with caption, and Skill and
 * Stamina stat labels.
 */
using Dalvitro.Unity.TTT.UI.Translations;

namespace Dalvitro.Unity.TTT.UI.Translations.Screens 
{
    ///<summary>Maps to (I18N/Quickgame)</summary>
    public interface IQuickGameTranslations 
    {
        LocalText Ticker { get; }
        LocalText ArmedWith { get; }
        LocalText Skill { get; }
        LocalText Stamina { get; }
    }
}
