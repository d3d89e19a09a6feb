
/*
 * LocalText getters for the tournament-won animation: a prefix named TheAsPrefix and a player-wins
 * line.
 */
namespace Dalvitro.Unity.TTT.UI.Translations.Screens {
    // Key (TournamentWonAnimatorTranslation) 
    // Maps To (I18N/TournamentWonAnimatorTranslation)
    public interface ITournamentWonAnimatorTranslations {
        LocalText TheAsPrefix { get; }
        LocalText PlayerWins { get;}
    }
}
