/*
 * Supplies English labels for a league table screen: stage headings, standings labels and several
 * ticker messages. Each getter builds a new LocalText around its Text key on every read, so
 * nothing is cached or shared between calls.
 */
using Dalvitro.Unity.TTT.Translations;
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens;

namespace Dalvitro.Unity.TTT.UI.en
{
	public class LeagueTableTranslations : ILeagueTableTranslations
	{
		#region Interface Implementation

		public LocalText GroupStage
		{
			// GroupStage uses the unprefixed group_stage key, so it changes along with any other
			// user of that key. Every other member here reads a LeagueTable_ key.
			get { return new LocalText(Text.group_stage); }
		}

		public LocalText GroupStageSummaryTicker
		{
			get { return new LocalText(Text.LeagueTable_GroupStageSummaryTicker); }
		}

		public LocalText GroupStageTicker
		{
			get { return new LocalText(Text.LeagueTable_GroupStageTicker); }
		}

		public LocalText KnockoutsTicker
		{
			get { return new LocalText(Text.LeagueTable_KnockoutsTicker); }
		}

		public LocalText LeagueStandings
		{
			get { return new LocalText(Text.LeagueTable_LeagueStandings); }
		}

		public LocalText MatchesCompleted
		{
			get { return new LocalText(Text.LeagueTable_MatchesCompleted); }
		}

		public LocalText MatchesFinished
		{
			get { return new LocalText(Text.LeagueTable_MatchesFinished); }
		}

		public LocalText Pts
		{
			// Pts through GoalsConceded each map to the LeagueTable_ key of the same name.
			get { return new LocalText(Text.LeagueTable_Pts); }
		}

		public LocalText GamesPlayed
		{
			get { return new LocalText(Text.LeagueTable_GamesPlayed); }
		}

		public LocalText Wins
		{
			get { return new LocalText(Text.LeagueTable_Wins); }
		}

		public LocalText Losses
		{
			get { return new LocalText(Text.LeagueTable_Losses); }
		}

		public LocalText GoalsScored
		{
			get { return new LocalText(Text.LeagueTable_GoalsScored); }
		}

		public LocalText GoalsConceded
		{
			get { return new LocalText(Text.LeagueTable_GoalsConceded); }
		}

		public LocalText StandingsSummaryCongratulationsTicker
		{
			// StandingsSummaryCongratulationsTicker has a key separate from
			// StandingsSummaryTicker, so the two can be worded apart.
			get { return new LocalText(Text.LeagueTable_StandingsSummaryCongratulationsTicker); }
		}

		public LocalText StandingsSummaryTicker
		{
			get { return new LocalText(Text.LeagueTable_StandingsSummaryTicker); }
		}

		public LocalText StandingsTicker
		{
			get { return new LocalText(Text.LeagueTable_StandingsTicker); }
		}

		public LocalText StandingsTickerLastMatch
		{
			// StandingsTickerLastMatch likewise has its own key rather than reusing
			// StandingsTicker.
			get { return new LocalText(Text.LeagueTable_StandingsTickerLastMatch); }
		}

		public LocalText VS
		{
			get { return new LocalText(Text.LeagueTable_VS); }
		}
		#endregion
	}
}
