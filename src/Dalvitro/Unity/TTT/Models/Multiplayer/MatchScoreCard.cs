/*
 * Keeps the running score of a two-player match from each player's point of view. Update takes the
 * score once, in player 1's order, and stores a mirrored copy for player 2, so the two halves
 * always agree.
 */
namespace Dalvitro.Unity.TTT.Models.Multiplayer
{
    public class MatchScoreCard
    {
        readonly MatchScoreCardPlayer player1;
        readonly MatchScoreCardPlayer player2;

        public MatchScoreCard() 
        {
            player1 = new MatchScoreCardPlayer();
            player2 = new MatchScoreCardPlayer();
        }
        
        public IMatchScoreCardPlayer Player1 { get { return player1; } }
        public IMatchScoreCardPlayer Player2 { get { return player2; } }

        public void Update(byte p1Games, byte p2Games, byte p1Points, byte p2Points)
        {
            // Example: games 2 and 1 with points 5 and 3 give player 1 won 2, lost 1 games and won
            // 5, lost 3 points, and give player 2 the reverse.
            player1.Update(p1Games, p2Games, p1Points, p2Points);
            player2.Update(p2Games, p1Games, p2Points, p1Points);
        }
    }

    public class MatchScoreCardPlayer : IMatchScoreCardPlayer
    {
        public byte GamesLost { get; private set; }
        public byte GamesWon { get; private set; }
        public byte PointsLost { get; private set; }
        public byte PointsWon { get; private set; }

        /// <summary>
        /// Overwrites all four counts with the values passed in; nothing is added to the previous
        /// counts.
        /// </summary>
        public void Update(byte gamesWon, byte gamesLost, byte pointsWon, byte pointsLost)
        {
            GamesWon = gamesWon;
            GamesLost = gamesLost;
            PointsWon = pointsWon;
            PointsLost = pointsLost;
        }
    }
}
