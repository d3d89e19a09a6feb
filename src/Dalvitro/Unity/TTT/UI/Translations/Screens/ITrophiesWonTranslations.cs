
/*
 * LocalText text for the trophies-won notice, with separate single and multiple achievement lines
 * plus a Continue label.
 */
namespace Dalvitro.Unity.TTT.UI.Translations.Screens
{
    //Key (ITrophiesWonTranslatable) 
    //Maps To (I18N/ITrophiesWonTranslatable)
    public interface ITrophiesWonTranslations
    {
        LocalText WonMultipleAchievements { get; }
        LocalText WonSingleAchievement { get; }
        LocalText Continue { get; }
    }
}
