/*
 * LocalText text for the prestige explanation screen: a title and a body, plus two footer entries,
 * FooterText and FooterPrestige.
 */
using Dalvitro.Unity.TTT.UI.Translations;

namespace Dalvitro.Unity.TTT.UI.Translations.Screens 
{
    ///<summary>Maps to (I18N/PrestigeExplained)</summary>
    public interface IPrestigeExplainedTranslations 
    {
        LocalText Title { get; }
        LocalText Body { get; }

        LocalText FooterText { get; }
        LocalText FooterPrestige { get; } 
    }
}
