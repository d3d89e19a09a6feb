
/*
 * LocalText getters for the three match-format labels used when a match is introduced: best-of,
 * first-to and single set.
 */
namespace Dalvitro.Unity.TTT.UI.Translations.Screens {
    //Key (MatchIntroduction) 

    //Maps To (I18N/MatchIntroduction)
    public interface IMatchIntroductionTranslations {
        LocalText BestOf { get; }
        LocalText FirstTo { get; }
        LocalText SingleSet { get; }
    }
}
