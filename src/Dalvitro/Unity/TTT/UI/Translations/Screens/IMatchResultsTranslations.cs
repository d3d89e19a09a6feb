
/*
 * Read-only LocalText labels for the match results screen: three section headings, points-against
 * and points-for-winning captions, and Quit and Restart buttons; every implementer must supply all
 * seven.
 */
namespace Dalvitro.Unity.TTT.UI.Translations.Screens
{
    //Key (MatchResults) 
    //Maps To       (I18N/MatchResults)
    public interface IMatchResultsTranslations
    {
        LocalText GameResults { get; }
        LocalText MatchResults { get; }
        LocalText MatchStatistics { get; }
        LocalText PointsAgainst { get; }
        LocalText PointsForWinning { get; }
        LocalText Quit { get; } 
       
        LocalText Restart { get; }
    }
}
