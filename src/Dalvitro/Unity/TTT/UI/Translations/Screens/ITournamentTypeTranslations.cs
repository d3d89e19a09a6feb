
/*
 * LocalText names for the three tournament formats: knockout, group-based knockout and league.
 */
namespace Dalvitro.Unity.TTT.UI.Translations.Screens {
    //(Key (TournamentTypeTranslatable))   
    //Maps To (I18N/TournamentTypeTranslatable)
    public interface ITournamentTypeTranslations {
        LocalText Knockout { get; }
        LocalText GroupBasedKnockout { get; }
        LocalText League { get; }
    }
}
