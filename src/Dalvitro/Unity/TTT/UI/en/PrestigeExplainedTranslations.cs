/*
 * Supplies English text for the prestige explanation through IPrestigeExplainedTranslations. Body,
 * FooterText and Title read PrestigeExplained_ Text keys into a new LocalText on each read.
 */
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens;
using Dalvitro.Unity.TTT.Translations;

namespace Dalvitro.Unity.TTT.UI.en
{
    public class PrestigeExplainedTranslations : IPrestigeExplainedTranslations
    {
        public LocalText Body
        {
            get { return new LocalText(Text.PrestigeExplained_Body); }
        }

        /// <summary>
        /// FooterPrestige is the only property here built from a literal marked [DoNotTranslate]
        /// rather than from a Text key.
        /// </summary>
        [DoNotTranslate]
        public LocalText FooterPrestige
        {
            get { return new LocalText(""); }
        }

        public LocalText FooterText
        {
            get { return new LocalText(Text.PrestigeExplained_FooterText); }
        }

        public LocalText Title
        {
            get { return new LocalText(Text.PrestigeExplained_Title); }
        }
    }
}
