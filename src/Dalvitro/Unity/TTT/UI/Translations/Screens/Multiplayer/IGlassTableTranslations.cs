
/*
 * LocalText labels ExtraTime and TimesUp for the multiplayer glass table mini game.
 */
namespace Dalvitro.Unity.TTT.UI.Translations.Screens.Multiplayer {
    //Key (GlassTableTranslations) 
    //Maps To (Multiplayer/GlassTableTranslations)
    public interface IGlassTableTranslations {
        LocalText ExtraTime { get; }
        LocalText TimesUp { get; }
    }
}
