/*
 * Supplies the English disqualification splash messages, one per player; each property builds a
 * new LocalText from its own Text entry whenever it is read.
 */
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens.Multiplayer;
using Dalvitro.Unity.TTT.Translations;

namespace Dalvitro.Unity.TTT.UI.en.Multiplayer
{
    public class DisqualificationSplashTranslations : IDisqualificationSplashTranslations
    {
        public LocalText P1Disqualification => new LocalText(Text.DisqualificationSplash_P1Disqualification);
        public LocalText P2Disqualification => new LocalText(Text.DisqualificationSplash_P2Disqualification);
    }
}
