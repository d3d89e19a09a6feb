/*
 * Gives the arcade event details screen its one English label, built fresh from Text.arcade on
 * each read.
 */
using Dalvitro.Unity.TTT.Translations;
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens;

namespace Dalvitro.Unity.TTT.UI.en {

    public class ArcadeEventDetailsTranslations : IArcadeEventDetailsTranslations {

        public LocalText Arcade => new LocalText(Text.arcade);
    }

}
