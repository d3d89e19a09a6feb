/*
 * Builds the display data for the results screen after a single game or a whole match, reading
 * player details and a summary score card. The two static factories set the title, fade and
 * quit/restart flags and a character texture, then share one private constructor that fills the
 * games and match panels. The nested panel classes turn raw scores into strings and sprites at
 * construction time, so the view only reads ready-made values. Trophies is the exception: it is
 * fetched through a delegate each time it is read.
 */
namespace Dalvitro.Unity.TTT.UI.MatchResults {
    using global::Dalvitro.Unity.Extensions;
    using static global::Dalvitro.Unity.TTT.Assets.Textures.Natives;
    using global::Dalvitro.Unity.TTT.Atlases;
    using static global::Dalvitro.Unity.TTT.Models.Trophies;
    using global::Dalvitro.Unity.TTT.Scenes.Match.Models;
    using global::Dalvitro.Unity.TTT.UI.Translations.Screens;
    using global::Dalvitro.Unity.Ui.Orthographic;
    using global::Dalvitro.Unity.Widgets;
    using System;
    public class MatchResultsVM {
        readonly Func<int[]> trophies;
        /// <summary>
        /// A single game always shows quit/restart and needs a fade, and its texture does not
        /// depend on who won.
        /// </summary>
        public static MatchResultsVM CreateForGame(IPlayer player1, IPlayer player2, SummaryScoreCard scoreCard, IMatchResultsTranslations translations) {
            var vm = new MatchResultsVM(player1, player2, scoreCard, Display.GetForGameAndClear) {
                DisplayQuitRestart = true,
                RequiresFade = true,
                Title = translations.GameResults.Text,
            };
            Func<ITexturino> texture = () => Results.WiffWaffThirsty;
            vm.StatisticsPanel = CreateMatchStatistics(texture, scoreCard);
            return vm;
        }
        public static MatchResultsVM CreateForMatch(IPlayer player1, IPlayer player2, SummaryScoreCard scoreCard, bool displayQuitRestart, IMatchResultsTranslations translations) {
            var vm = new MatchResultsVM(player1, player2, scoreCard, Display.GetForMatchAndClear);
            // True only when player one won strictly more games, so a tie counts as not winning
            // and selects the sad texture.
            var winner = scoreCard.P1.GamesWon > scoreCard.P2.GamesWon;
            vm.DisplayQuitRestart = displayQuitRestart;
            vm.Title = translations.MatchResults.Text;
            Func<ITexturino> texture = () => winner ? Results.WiffWaffHappy : Results.WiffWaffSad;
            vm.StatisticsPanel = CreateMatchStatistics(texture, scoreCard);
            return vm;
        }
        /// <summary>
        /// Statistics are read from P1Stats only; the texture stays a delegate so it is resolved
        /// when the view asks for it.
        /// </summary>
        static StatisticsData CreateMatchStatistics(Func<ITexturino> wiffWaffTexture, SummaryScoreCard scoreCard) {
            var scorePlayer = scoreCard.P1Stats;
            var aces = scorePlayer.Aces;
            var pointsAgainst = scorePlayer.PointsAgainst;
            var pointsFor = scorePlayer.PointsFor;
            var serviceFaults = scorePlayer.ServiceFaults;
            var unforcedErrors = scorePlayer.UnforcedErrors;
            var winningShots = scorePlayer.WinningShots;
            return new StatisticsData(wiffWaffTexture, pointsFor, pointsAgainst, winningShots, unforcedErrors, aces, serviceFaults);
        }
        /// <summary>
        /// The trophies delegate is chosen by the calling factory and stored unevaluated.
        /// </summary>
        MatchResultsVM(IPlayer player1, IPlayer player2, SummaryScoreCard scoreCard, Func<int[]> trophies) {
            this.trophies = trophies;
            GamesPanel = new GamesPanelData(scoreCard);
            MatchPanel = new MatchPanelData(player1, player2, scoreCard);
        }
        public bool DisplayQuitRestart { get; private set; }
        public GamesPanelData GamesPanel { get; private set; }
        public MatchPanelData MatchPanel { get; private set; }
        public bool RequiresFade { get; private set; }
        public StatisticsData StatisticsPanel { get; private set; }
        public string Title { get; private set; }
        /// <summary>
        /// Not cached: every read calls the delegate again.
        /// </summary>
        public int[] Trophies => trophies();
        public bool BoostAwardAvailable { get; private set; }
        public int BoostWon { get; private set; }
        public class GamesPanelData {
            /// <summary>
            /// Fills five circle slots per player: played games get winning or losing circles,
            /// unplayed games up to bestOf get losing circles, and the rest are blank. For example,
            /// bestOf 3 with games 11-7 and 9-11 gives P1 [win, lose, lose, blank, blank], P2
            /// [lose, win, lose, blank, blank] and two score strings each. The loops rely on the
            /// capped counts staying within the five slots.
            /// </summary>
            public GamesPanelData(SummaryScoreCard scoreCard) {
                P1Circles = new Sprite[5];
                P2Circles = new Sprite[5];
                var gamesPlayed = scoreCard.GamesPlayed.Cap(5);
                var bestOf = scoreCard.BestOf.Cap(5);
                P1Scores = new string[gamesPlayed];
                P2Scores = new string[gamesPlayed];
                var winning = ResultsAtlas.PointCircleWinning;
                var losing = ResultsAtlas.PointCircleLosing;
                for (var i = 0; i < gamesPlayed; i++) {
                    // A game missing from GamePoints is shown as 0 points.
                    var sp1 = scoreCard.P1.GamePoints.Length > i ? scoreCard.P1.GamePoints[i] : 0;
                    var sp2 = scoreCard.P2.GamePoints.Length > i ? scoreCard.P2.GamePoints[i] : 0;
                    // Strict comparison, so a drawn game shows a losing circle for both players.
                    P1Circles[i] = sp1 > sp2 ? winning : losing;
                    P2Circles[i] = sp2 > sp1 ? winning : losing;
                    P1Scores[i] = sp1.ToString();
                    P2Scores[i] = sp2.ToString();
                }
                for (var i = gamesPlayed; i < bestOf; i++) {
                    P1Circles[i] = ResultsAtlas.PointCircleLosing;
                    P2Circles[i] = ResultsAtlas.PointCircleLosing;
                }
                for (var i = bestOf; i < 5; i++) {
                    P1Circles[i] = ResultsAtlas.PointCircleBlank;
                    P2Circles[i] = ResultsAtlas.PointCircleBlank;
                }
            }
            public Sprite[] P1Circles { get; private set; }
            public string[] P1Scores { get; private set; }
            public Sprite[] P2Circles { get; private set; }
            public string[] P2Scores { get; private set; }
        }
        public class MatchPanelData {
            public MatchPanelData(IPlayer player1, IPlayer player2, SummaryScoreCard scoreCard) {
                P1Flag = player1.Country;
                P2Flag = player2.Country;
                P1Name = player1.FirstName;
                P2Name = player2.LongName;
                var p1Wins = scoreCard.P1.GamesWon;
                var p2Wins = scoreCard.P2.GamesWon;
                P1Matches = p1Wins.ToString();
                P2Matches = p2Wins.ToString();
                P1GamesBox = p1Wins > p2Wins ? ResultsAtlas.Player1GamesBoxWinning : ResultsAtlas.Player1GamesBoxLosing;
                P2GamesBox = p2Wins > p1Wins ? ResultsAtlas.Player1GamesBoxWinning : ResultsAtlas.Player1GamesBoxLosing;
            }
            public int P1Flag { get; private set; }
            public Sprite P1GamesBox { get; private set; }
            public string P1Matches { get; private set; }
            public string P1Name { get; private set; }
            public int P2Flag { get; private set; }
            public Sprite P2GamesBox { get; private set; }
            public string P2Matches { get; private set; }
            public string P2Name { get; private set; }
        }
        /// <summary>
        /// Values is positional, in the order points for, winning shots, aces, points against,
        /// unforced errors, service faults, which differs from the constructor's parameter order;
        /// the view must index it in this order.
        /// </summary>
        public class StatisticsData {
            public StatisticsData(Func<ITexturino> wiffWaffTexture, int pointsFor, int pointsAgainst, int winningShots, int unforcedErrors, int aces, int serviceFaults) {
                WiffWaffTexture = wiffWaffTexture;
                Values = new[] {
                    pointsFor.ToString(),
                    winningShots.ToString(),
                    aces.ToString(),
                    pointsAgainst.ToString(),
                    unforcedErrors.ToString(),
                    serviceFaults.ToString(),
                };
            }
            public string[] Values { get; private set; }
            public Func<ITexturino> WiffWaffTexture { get; private set; }
        }
    }
}
