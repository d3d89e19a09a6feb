
/*
 * LocalText disqualification messages for the multiplayer splash, one for P1 and one for P2.
 */
namespace Dalvitro.Unity.TTT.UI.Translations.Screens.Multiplayer {
    //Key (IDisqualificationSplashTranslatable)

    //Maps To (Multiplayer/DisqualifySplash/IDisqualificationSplashTranslatable)
    public interface IDisqualificationSplashTranslations {
        LocalText P1Disqualification { get; }
        LocalText P2Disqualification { get; }
    }
}
