/*
 * English strings for the tournament-won animation: a win line from the shared PH_wins_EM key and
 * a prefix, each read building a new LocalText.
 */
using Dalvitro.Unity.TTT.Translations;
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens;

namespace Dalvitro.Unity.TTT.UI.en
{
    public class TournamentWonAnimatorTranslations : ITournamentWonAnimatorTranslations
    {
        #region Public Properties

        public LocalText PlayerWins => new LocalText(Text.PH_wins_EM);
        public LocalText TheAsPrefix => new LocalText(Text.TournamentWonAnimator_TheAsPrefix);

        #endregion
    }
}
