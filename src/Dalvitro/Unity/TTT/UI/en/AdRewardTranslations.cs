/*
 * Supplies the English text for the ad reward dialog. Each property builds a new LocalText on
 * every read. Three come from Text members, but the dialog title is an inline literal.
 */
using Dalvitro.Unity.TTT.Translations;
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens;

namespace Dalvitro.Unity.TTT.UI.en {

    public class AdRewardTranslations : IAdRewardTranslations {

        public LocalText DialogTitle => new LocalText("Nice One!");
        public LocalText ReputationEarned => new LocalText(Text.CareerProgress_ReputationEarned);
        public LocalText TotalReputation => new LocalText(Text.CareerProgress_TotalReputation);
        public LocalText NewEventUnlocked => new LocalText(Text.New_Event_Unlocked);
    }

}
