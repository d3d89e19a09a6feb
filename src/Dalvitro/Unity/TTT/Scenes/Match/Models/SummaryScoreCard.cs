/*
 * End-of-match summary: best-of, games played, each player's per-game points and games won, and
 * statistics for player 1 only. One constructor reads these from a full score card; the other
 * takes them as separate numbers.
 */
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Models.MatchPlay;

namespace Dalvitro.Unity.TTT.Scenes.Match.Models
{
    public class SummaryScoreCard
    {
        public GameSummaryScoreCardPlayer P1 { get; private set; }
        public GameSummaryScoreCardPlayer P2 { get; private set; }
        public int BestOf { get; private set; }
        public int GamesPlayed { get; private set; }
        /// <summary>
        /// Statistics exist only for player 1.
        /// </summary>
        public P1Statistics P1Stats { get; private set; }
        
        public SummaryScoreCard(IScoreCard scoreCard)
        {
            BestOf = scoreCard.BestOf;
            GamesPlayed = scoreCard.GamesPlayed;
            var match1 = scoreCard.P1.Match;
            var match2 = scoreCard.P2.Match;
            // The per-game point arrays are passed through as they are.
            P1 = new GameSummaryScoreCardPlayer(match1.PointsWonPerGame, match1.GamesWon);
            P2 = new GameSummaryScoreCardPlayer(match2.PointsWonPerGame, match2.GamesWon);
 
            var stats = scoreCard.P1.Stats;
            // The score card's Winners value becomes WinningShots, and arguments follow the
            // P1Statistics constructor order.
            P1Stats = new P1Statistics(stats.Aces, stats.PointsAgainst, stats.PointsFor, stats.ServiceFaults, stats.UnforcedErrors, stats.Winners);
        }
        
        /// <summary>
        /// This parameter order differs from P1Statistics: p1WinningShots maps to WinningShots, and
        /// p1Aces comes last here but first there.
        /// </summary>
        public SummaryScoreCard(int bestOf, int gamesPlayed, int p1GamesWon, int p2GamesWon, int[] p1Points, int[] p2Points,
            int p1PointsFor, int p1PointsAgainst, int p1WinningShots, int p1UnforcedErrors, int p1Aces, int p1ServiceFaults)
        {
            BestOf = bestOf;
            GamesPlayed = gamesPlayed;
            P1 = new GameSummaryScoreCardPlayer(p1Points, p1GamesWon);
            P2 = new GameSummaryScoreCardPlayer(p2Points, p2GamesWon);
            
            P1Stats = new P1Statistics(p1Aces, p1PointsAgainst, p1PointsFor, p1ServiceFaults, p1UnforcedErrors, p1WinningShots);
        }
        
        /// <summary>
        /// Read-only counts for player 1, set once in the constructor.
        /// </summary>
        public class P1Statistics
        {
            public int Aces { get; private set; }
            public int PointsAgainst { get; private set; }
            public int PointsFor { get; private set; }
            public int ServiceFaults { get; private set; }
            public int UnforcedErrors { get; private set; }
            public int WinningShots { get; private set; }

            public P1Statistics(int aces, int pointsAgainst, int pointsFor, int serviceFaults, int unforcedErrors, int winningShots)
            {
                Aces = aces;
                PointsAgainst = pointsAgainst;
                PointsFor = pointsFor;
                ServiceFaults = serviceFaults;
                UnforcedErrors = unforcedErrors;
                WinningShots = winningShots;
            }
        }
    }
}
