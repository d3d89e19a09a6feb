/*
 * Holds one player's per-game points and games won for a match summary; the array is stored as
 * passed.
 */
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Models
{
    public class GameSummaryScoreCardPlayer
    {
        public int[] GamePoints { get; private set; }
        public int GamesWon { get; private set; }
        
        public GameSummaryScoreCardPlayer(int[] gamePoints, int gamesWon)
        {
            GamePoints = gamePoints;
            GamesWon = gamesWon;
        }
    }
}
