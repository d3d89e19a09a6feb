/*
 * Snapshot of each player's games won and current points, built from raw numbers or copied from a
 * full score card.
 */
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Models.MatchPlay;

namespace Dalvitro.Unity.TTT.Scenes.Match.Models
{
    public class SimpleScoreCard : ISimpleScoreCard
    {
        public ISimpleScoreCardPlayer P1 { get; private set; }
        public ISimpleScoreCardPlayer P2 { get; private set; }
        public SimpleScoreCard(int p1Games, int p1Points, int p2Games, int p2Points)
        {
            // Player here is the nested SimpleScoreCard.Player, not the match Player base class.
            P1 = new Player(p1Games, p1Points);
            P2 = new Player(p2Games, p2Points);
        }
        
        public SimpleScoreCard(IScoreCard scoreCard)
        {
            var p1 = scoreCard.P1;
            var p2 = scoreCard.P2;
            // Games come from the match totals, and points from the player's current points.
            P1 = new Player(p1.Match.GamesWon, p1.Points);
            P2 = new Player(p2.Match.GamesWon, p2.Points);
        }
        
        public class Player : ISimpleScoreCardPlayer
        {
            public int Games { get; private set; }
            public int Points { get; private set; }

            public Player(int games, int points)
            {
                Games = games;
                Points = points;
            }
        }
    }
}
