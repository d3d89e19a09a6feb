/*
 * English strings for the trophies-won screen, with separate keys for winning one achievement and
 * for winning several; callers pick between the two.
 */
using Dalvitro.Unity.TTT.Translations;
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens;

namespace Dalvitro.Unity.TTT.UI.en
{
    public class TrophiesWonTranslations : ITrophiesWonTranslations
    {
        #region Public Properties

        public LocalText WonMultipleAchievements => new LocalText(Text.TrophiesWon_WonMultipleAchievements);

        public LocalText WonSingleAchievement => new LocalText(Text.TrophiesWon_WonSingleAchievement);
        /// <summary>
        /// Shared _continue key, also used by the player-card unlock screen's ContinueText.
        /// </summary>
        public LocalText Continue => new LocalText(Text._continue);

        #endregion
    }
}
