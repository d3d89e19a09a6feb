/*
 * English strings for the trophies view, each read wrapping a Text key in a new LocalText, except
 * for one literal format string.
 */
using Dalvitro.Unity.TTT.Translations;
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens;

namespace Dalvitro.Unity.TTT.UI.en
{
    public class TrophiesViewTranslations : ITrophiesViewTranslations
    {
        #region Public Properties

        public LocalText Awards => new LocalText(Text.TrophiesView_Awards);

        /// <summary>
        /// Literal format rather than a Text key: it fills two arguments and puts a line break
        /// between them.
        /// </summary>
        [DoNotTranslate]
        public LocalText TrophiesWonOutOfTrophiesRemaining => new LocalText("{0}\n{1}");
        public LocalText TrophiesWonTrophiesRemaining => new LocalText(Text.TrophiesView_TrophiesWonTrophiesRemaining);

        #endregion
    }
}
