/*
 * LocalText text for the reputation explanation screen: a title, a body and two footer entries,
 * FooterText and FooterAll, the same shape as the prestige screen.
 */
using Dalvitro.Unity.TTT.UI.Translations;

namespace Dalvitro.Unity.TTT.UI.Translations.Screens 
{
    ///<summary>Maps to (I18N/ReputationExplained)</summary>
    public interface IReputationExplainedTranslations 
    {
        LocalText Title { get; }
        LocalText Body { get; }

        LocalText FooterText { get; }
        LocalText FooterAll { get; } 
    }
}
