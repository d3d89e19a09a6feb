
/*
 * Three LocalText getters whose names read as one line in parts, YouLost, But and YouWonTheLeague,
 * for the league-won-after-losing animation.
 */
namespace Dalvitro.Unity.TTT.UI.Translations.Screens
{
    //Key (OverlayLosingLastMatchParticipantTranslation) 
    //Maps To       (I18N/LeagueWonAfterLosingLastMatchAnimator)
    public interface ILeagueWonAfterLosingLastMatchAnimatorTranslations
    {
        LocalText YouLost { get; }
         LocalText But { get; }
        LocalText YouWonTheLeague { get; }
    }
}
