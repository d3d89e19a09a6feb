/*
 * Supplies the two English messages for the arcade view, one for all mini games unlocked and one
 * for still earning in career, each built fresh per read from ArcadeView_ Text members.
 */
using Dalvitro.Unity.TTT.Translations;
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens;

namespace Dalvitro.Unity.TTT.UI.en {

    public class ArcadeViewTranslations : IArcadeViewTranslations {

        public LocalText CongratulationsYouveUnlockedAllTheMiniGames => new LocalText(Text.ArcadeView_CongratulationsYouveUnlockedAllTheMiniGames);
        public LocalText EarnRInCareerToUnlockAllTheMiniGames => new LocalText(Text.ArcadeView_EarnRInCareerToUnlockAllTheMiniGames);
    }

}
