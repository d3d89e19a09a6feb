/*
 * Supplies the two English messages shown when a boost is unavailable: that it is all gone, and
 * how to get more through career achievements. Each is built fresh per read.
 */
using Dalvitro.Unity.TTT.Translations;
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens;

namespace Dalvitro.Unity.TTT.UI.en {
    
    public class BoostUnavailableDialogControllerTranslations : IBoostUnavailableDialogControllerTranslations {

        public LocalText GetMoreByWinningAchievementsInCareer => new LocalText(Text.BoostUnavailableDialogController_GetMoreByWinningAchievementsInCareer);
        public LocalText ItsAllGone => new LocalText(Text.BoostUnavailableDialogController_ItsAllGone);
    }

}
