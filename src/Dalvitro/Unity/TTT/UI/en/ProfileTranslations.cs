/*
 * Gives the profile screen its one English label, Skins, read from the same Text.skins key the bat
 * skin selector uses for its title.
 */
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens;
using Dalvitro.Unity.TTT.Translations;

namespace Dalvitro.Unity.TTT.UI.en
{
    public class ProfileTranslations : IProfileTranslations
    {
        public LocalText Skins
        {
            get { return new LocalText(Text.skins); }
        }
    }
}
