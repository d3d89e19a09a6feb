/*
 * Provides English labels for the quick game screen through IQuickGameTranslations, building a new
 * LocalText on each read. ArmedWith, Skill and Stamina read unprefixed Text keys, while Ticker
 * alone reads a QuickGame_-prefixed key.
 */
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens;
using Dalvitro.Unity.TTT.Translations;

namespace Dalvitro.Unity.TTT.UI.en
{
    public class QuickGameTranslations : IQuickGameTranslations
    {
        public LocalText ArmedWith
        {
            get { return new LocalText(Text.armed_with); }
        }

        public LocalText Skill
        {
            get { return new LocalText(Text.skill_CN); }
        }

        public LocalText Stamina
        {
            get { return new LocalText(Text.stamina_CN); }
        }

        public LocalText Ticker
        {
            get { return new LocalText(Text.QuickGame_Ticker); }
        }
    }
}
