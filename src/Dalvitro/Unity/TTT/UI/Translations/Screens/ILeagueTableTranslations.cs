/*
 * Supplies the league table texts: stage headings, tickers for the group, knockout and standings
 * phases, match counters, and six column headers.
 */
namespace Dalvitro.Unity.TTT.UI.Translations.Screens
{
   // ReSharper disable once InconsistentNaming
   public interface ILeagueTableTranslations
   {
      LocalText GroupStage { get; }
      LocalText GroupStageSummaryTicker { get; }
      LocalText GroupStageTicker { get; }
      LocalText KnockoutsTicker { get; }
      LocalText LeagueStandings { get; }
      LocalText MatchesCompleted { get; }
      LocalText MatchesFinished { get; }
      LocalText StandingsSummaryCongratulationsTicker { get; }
      LocalText StandingsSummaryTicker { get; }
      LocalText StandingsTicker { get; }
      LocalText StandingsTickerLastMatch { get; }
      /// <summary>
      /// VS is the only all-capital member name, so it must be referenced exactly as spelled.
      /// </summary>
      LocalText VS { get; }

      // Column Headers
      LocalText Pts { get; }
      /// <summary>
      /// Together with Pts, these five members give the table six column header texts.
      /// </summary>
      LocalText GamesPlayed { get; }
      LocalText Wins { get; }
      LocalText Losses { get; }
      LocalText GoalsScored { get; }
      LocalText GoalsConceded { get; }
   }
}
