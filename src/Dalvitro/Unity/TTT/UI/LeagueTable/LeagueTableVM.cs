/*
 * Turns a tournament Group into display data for a league table: one row per player in
 * SortPlayersInWinningOrder order, plus layout numbers and ticker text from translations. There
 * are two layouts, group stage and league standings, each fixed by a private factory that sets
 * panel and table offsets, tile height and the standings flag. The public factories add ticker
 * text. The summary versions also pass the force-human-to-top flag to the sort, find the human's
 * index in a separately sorted list, and build a matches-finished line and a ticker based on that
 * place. Apart from the next-match player names, which callers can set, properties are set only
 * during creation.
 */
using System.Linq;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Tournaments;
using Dalvitro.Unity.TTT.UI.Translations.Screens;

namespace Dalvitro.Unity.TTT.UI.LeagueTable
{
    public class LeagueTableVM
    {
        public bool IsLeagueStandings
        {
            get; private set;
        }

        public string MatchesCompletedText
        {
            get;
            private set;
        }

        public string NextMatchPlayer1
        {
            get;
            set;
        }

        public string NextMatchPlayer2
        {
            get;
            set;
        }

        public int PanelY
        {
            get;
            private set;
        }

        public RowViewModel[] Rows
        {
            get;
            private set;
        }

        public int TableY
        {
            get;
            private set;
        }

        public string TickerText
        {
            get;
            private set;
        }

        public int TilesHigh
        {
            get;
            private set;
        }

        public LeagueTableType Type
        {
            get;
            private set;
        }

        public static LeagueTableVM CreateForGroupStage(Group group, string name, int matchNumber, LeagueTableType type, ILeagueTableTranslations translations)
        {
            // The ticker fills GroupStageTicker with the match number and then the group name.
            var result = CreateForGroupStage(group, type);
            result.TickerText = translations.GroupStageTicker.Text.Fill(matchNumber, name);
            return result;
        }

        public static LeagueTableVM CreateForGroupStageSummary(Group group, LeagueTableType type, ILeagueTableTranslations translations, ICommonTranslations commonTranslations)
        {
            var result = CreateForGroupStage(group, type, true);

            // The human's place is their index in this list, found by IsPlayer; with no human, the
            // table is returned with no summary text.
            var replayed = group.SortPlayersInWinningOrderForcingHumanToTop().ToList();
            var player = replayed.FirstOrDefault(p => p.IsPlayer);

            if (player == null)
            {
                return result;
            }

            // pos is zero-based, so index 0 maps to the First translation; the player count fills
            // the last slot of MatchesFinished.
            var pos = replayed.IndexOf(player);
            var posText = GetPosition(pos, commonTranslations);
            result.MatchesCompletedText = translations.MatchesFinished.Text.Fill(player.FullName, posText, replayed.Count);
            result.TickerText = translations.GroupStageSummaryTicker.Text.Fill(posText);

            // First place in the group appends the knockouts line after the summary ticker.
            if (pos == 0)
            {
                result.TickerText += translations.KnockoutsTicker.Text;
            }

            return result;
        }

        public static LeagueTableVM CreateForLeagueStandings(Group group, string name, int matchNumber, LeagueTableType type, ILeagueTableTranslations translations)
        {
            var result = CreateForLeagueStandings(group, type);
            // Match 5 gets the last-match ticker, which takes only the name; any other number
            // fills both match number and name.
            result.TickerText = matchNumber == 5
                ? translations.StandingsTickerLastMatch.Text.Fill(name)
                : translations.StandingsTicker.Text.Fill(matchNumber, name);
            return result;
        }

        public static LeagueTableVM CreateForLeagueStandingsSummary(
            Group group, string name, LeagueTableType type, ILeagueTableTranslations translations, ICommonTranslations commonTranslations)
        {
            var result = CreateForLeagueStandings(group, type, true);

            var replayed = group.SortPlayersInWinningOrderForcingHumanToTop().ToList();
            var player = replayed.FirstOrDefault(p => p.IsPlayer);

            if (player == null)
            {
                return result;
            }

            var pos = replayed.IndexOf(player);
            var posText = GetPosition(pos, commonTranslations);
            result.MatchesCompletedText = translations.MatchesFinished.Text.Fill(player.FullName, posText, replayed.Count);
            result.TickerText = translations.StandingsSummaryTicker.Text.Fill(posText, name);

            // Unlike the group summary, first place here puts the congratulations text before the
            // summary ticker.
            if (pos == 0)
            {
                result.TickerText = translations.StandingsSummaryCongratulationsTicker.Text + result.TickerText;
            }
            return result;
        }

        private static LeagueTableVM CreateForGroupStage(Group group, LeagueTableType type, bool forceHumanToTop = false)
        {
            // Group-stage layout: panel at 80, table at 120, 12 tiles high, not standings.
            var result = new LeagueTableVM(80, 120, 12, false, type)
            {
                Rows = group
                    .SortPlayersInWinningOrder(forceHumanToTop)
                    .Select(p => new RowViewModel(p))
                    .ToArray()
            };

            return result;
        }

        private static LeagueTableVM CreateForLeagueStandings(Group group, LeagueTableType type, bool forceHumanToTop = false)
        {
            // The standings layout sits higher (panel 12, table 54) and is two tiles taller, at
            // 14.
            return new LeagueTableVM(12, 54, 14, true, type)
            {
                Rows = group
                    .SortPlayersInWinningOrder(forceHumanToTop)
                    .Select(p => new RowViewModel(p))
                    .ToArray()
            };
        }

        /// <summary>
        /// Maps a zero-based place to its ordinal text; any index from 5 up, and any negative
        /// index, gets Sixth.
        /// </summary>
        private static string GetPosition(int pos, ICommonTranslations translations)
        {
            switch (pos)
            {
                case 0: return translations.First.Text;
                case 1: return translations.Second.Text;
                case 2: return translations.Third.Text;
                case 3: return translations.Fourth.Text;
                case 4: return translations.Fifth.Text;
                default: return translations.Sixth.Text;
            }
        }

        private LeagueTableVM(int panelY, int tableY, int tilesHigh, bool isLeagueStandings, LeagueTableType type)
        {
            this.PanelY = panelY;
            this.TableY = tableY;
            this.TilesHigh = tilesHigh;
            this.IsLeagueStandings = isLeagueStandings;
            this.Type = type;
        }

        public void LastBat(int i)
        {
            // Writes straight to Settings.Career.LastBat and uses nothing from this instance.
            Settings.Career.LastBat = i;
        }

        /// <summary>
        /// One player's stats turned into strings for display; IsHighlighted marks the human
        /// player's row.
        /// </summary>
        public class RowViewModel
        {
            public RowViewModel(Player player)
            {
                var stats = player.Stats;

                this.Against = stats.Against.ToString();
                this.For = stats.For.ToString();
                this.Lost = stats.Lost.ToString();
                this.Played = stats.Played.ToString();
                this.Points = stats.Points.ToString();
                this.Won = stats.Won.ToString();
                this.FlagIndex = player.FlagIndex;
                this.Name = player.FullName;
                this.IsHighlighted = player.IsPlayer;
            }

            public string Against
            {
                get; private set;
            }

            public int FlagIndex
            {
                get; private set;
            }

            public string For
            {
                get; private set;
            }

            public bool IsHighlighted
            {
                get; private set;
            }

            public string Lost
            {
                get; private set;
            }

            public string Name
            {
                get; private set;
            }

            public string Played
            {
                get; private set;
            }

            public string Points
            {
                get; private set;
            }

            public string Won
            {
                get; private set;
            }
        }
    }
}
