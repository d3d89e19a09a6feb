/*
 * English title and body text for the unlicensed-message screen, each read wrapping its
 * screen-prefixed Text key in a new LocalText.
 */
using Dalvitro.Unity.TTT.Translations;
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens;

namespace Dalvitro.Unity.TTT.UI.en
{
    public class UnlicensedMessageScreenTranslations : IUnlicensedMessageScreenTranslations
    {
        #region Public Properties

        public LocalText Content => new LocalText(Text.UnlicensedMessageScreen_Content);
        public LocalText Title => new LocalText(Text.UnlicensedMessageScreen_Title);

        #endregion
    }
}
