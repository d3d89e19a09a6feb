/*
 * Supplies English text for the reputation explanation through IReputationExplainedTranslations.
 * Each property builds a new LocalText from a ReputationExplained_ key.
 */
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens;
using Dalvitro.Unity.TTT.Translations;

namespace Dalvitro.Unity.TTT.UI.en
{
    public class ReputationExplainedTranslations : IReputationExplainedTranslations
    {
        public LocalText Body
        {
            get { return new LocalText(Text.ReputationExplained_Body); }
        }

        public LocalText FooterAll
        {
            // FooterAll is the only LocalText in these files given an explicit fontSize argument,
            // 58; every other property passes just its key or literal.
            get { return new LocalText(Text.ReputationExplained_FooterAll, fontSize: 58); }
        }

        public LocalText FooterText
        {
            get { return new LocalText(Text.ReputationExplained_FooterText); }
        }

        public LocalText Title
        {
            get { return new LocalText(Text.ReputationExplained_Title); }
        }
    }
}
