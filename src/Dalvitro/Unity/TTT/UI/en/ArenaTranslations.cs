/*
 * Maps an arena index to its English display name through a single switch, returning a new
 * LocalText on every call.
 */
using Dalvitro.Unity.TTT.Translations;
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens;

namespace Dalvitro.Unity.TTT.UI.en {

    public class ArenaTranslations : IArenaTranslations {

        [DoNotTranslate]
        public LocalText GetName(int? index = null) {
            switch (index) {
                case 0: return new LocalText(Text.Arena_Garage);
                case 1: return new LocalText(Text.Arena_ArtsCentre);
                case 2: return new LocalText(Text.Arena_VillageHall);
                case 3: return new LocalText(Text.Arena_ChurchHall);
                case 4: return new LocalText(Text.Arena_DanceStudio);
                case 5: return new LocalText(Text.Arena_SportsComplex);
                case 6: return new LocalText(Text.Arena_TableTennisClub);
                case 7: return new LocalText("Bounce");
                case 8: return new LocalText(Text.Arena_Nightclub);
                default: return new LocalText(Text.Arena_Random);
            }
        }
    }

}
