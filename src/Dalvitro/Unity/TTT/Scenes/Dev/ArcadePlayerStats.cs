/*
 * Keeps per-player arcade results. ArcadePlayerScore creates twelve separate EventPlayerScore
 * records for one player name, two per arcade event, and exposes each one read-only through
 * IArcadePlayerScore. Each record tracks its latest score, its full score history and its best
 * score. AddCurrentScore works the best score out again from the history on every call.
 */
using System.Collections.Generic;
using System.Linq;

namespace Dalvitro.Unity.TTT.Scenes.Dev
{
    public class ArcadePlayerScore
    {
        public ArcadePlayerScore(string playerName)
        {
            ArcadePlayerAccuracyZone1 = new EventPlayerScore(playerName);
            ArcadePlayerAccuracyZone2 = new EventPlayerScore(playerName);
            ArcadePlayerHalfTable1 = new EventPlayerScore(playerName);
            ArcadePlayerHalfTable2 = new EventPlayerScore(playerName);
            ArcadePlayerLittleHouse1 = new EventPlayerScore(playerName);
            ArcadePlayerLittleHouse2 = new EventPlayerScore(playerName);
            ArcadePlayerMostReturn1 = new EventPlayerScore(playerName);
            ArcadePlayerMostReturn2 = new EventPlayerScore(playerName);
            ArcadePlayerSkittles1 = new EventPlayerScore(playerName);
            ArcadePlayerSkittles2 = new EventPlayerScore(playerName);
            ArcadePlayerSquares1 = new EventPlayerScore(playerName);
            ArcadePlayerSquares2 = new EventPlayerScore(playerName);
        }

        public IArcadePlayerScore ArcadePlayerAccuracyZone1 { get; private set; }
        public IArcadePlayerScore ArcadePlayerAccuracyZone2 { get; private set; }
        public IArcadePlayerScore ArcadePlayerHalfTable1 { get; private set; }
        public IArcadePlayerScore ArcadePlayerHalfTable2 { get; private set; }
        public IArcadePlayerScore ArcadePlayerLittleHouse1 { get; private set; }
        public IArcadePlayerScore ArcadePlayerLittleHouse2 { get; private set; }
        public IArcadePlayerScore ArcadePlayerMostReturn1 { get; private set; }
        public IArcadePlayerScore ArcadePlayerMostReturn2 { get; private set; }
        public IArcadePlayerScore ArcadePlayerSkittles1 { get; private set; }
        public IArcadePlayerScore ArcadePlayerSkittles2 { get; private set; }
        public IArcadePlayerScore ArcadePlayerSquares1 { get; private set; }
        public IArcadePlayerScore ArcadePlayerSquares2 { get; private set; }
    }

    public class EventPlayerScore : IArcadePlayerScore
    {
        public EventPlayerScore(string playerName)
        {
            Name = playerName;
        }

        public string Name { get; private set; }
        public int BestScore { get; set; }
        public int CurrentScore { get; private set; }
        /// <summary>
        /// Must be assigned before AddCurrentScore is called, because the constructor leaves it
        /// unset. AddCurrentScore later replaces it with a new sorted list, so a list reference
        /// taken earlier keeps the old order.
        /// </summary>
        public List<int> Scores { get; set; }

        /// <summary>
        /// Records the score, then sorts the history highest first and takes the head as BestScore,
        /// so any value set directly on BestScore is overwritten. For example, a history of 5 and 9
        /// plus a new 7 becomes 9, 7, 5, and BestScore is 9.
        /// </summary>
        public void AddCurrentScore(int currentScore)
        {
            CurrentScore = currentScore;
            Scores.Add(currentScore);
            Scores = Scores.OrderByDescending(s => s).ToList();
            BestScore = Scores[0];
        }
    }
}
