/*
 * Session-critical match result, nine bytes in all, with code 21 and Ttl 2000. It holds the
 * winner, both players' games and points, and a separate set of score-card games and points for
 * each player. Every value must fit in a byte (0 to 255).
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Networking.Commands
{
    public class MatchWonCommand : Command, ISessionCritical, IHaveScoreCardData
    {
        #region vars

        public byte Winner { get; private set; }
        public byte P1Games { get; private set; }
        public byte P1Points { get; private set; }
        public byte P2Games { get; private set; }
        public byte P2Points { get; private set; }
        public byte P1ScoreCardGames { get; private set; }
        public byte P1ScoreCardPoints { get; private set; }
        public byte P2ScoreCardGames { get; private set; }
        public byte P2ScoreCardPoints { get; private set; }

        #endregion

        #region construction

        public MatchWonCommand(byte winner, byte p1Games, byte p1Points, byte p2Games, byte p2Points, byte p1ScoreCardGames, byte p1ScoreCardPoints, byte p2ScoreCardGames, byte p2ScoreCardPoints)
        {
            Winner = winner;
            P1Games = p1Games;
            P1Points = p1Points;
            P2Games = p2Games;
            P2Points = p2Points;
            P1ScoreCardGames = p1ScoreCardGames;
            P1ScoreCardPoints = p1ScoreCardPoints;
            P2ScoreCardGames = p2ScoreCardGames;
            P2ScoreCardPoints = p2ScoreCardPoints;
        }

        public MatchWonCommand(byte[] bytes)
        {
            var d = new Deserialiser(bytes);

            // The read order must match OnSerialise exactly, byte for byte. Winner comes first,
            // then the P1 and P2 games and points, then the four score-card values in the same
            // P1-then-P2 pattern.
            Winner = d.GetByte();
            P1Games = d.GetByte();
            P1Points = d.GetByte();
            P2Games = d.GetByte();
            P2Points = d.GetByte();
            P1ScoreCardGames = d.GetByte();
            P1ScoreCardPoints = d.GetByte();
            P2ScoreCardGames = d.GetByte();
            P2ScoreCardPoints = d.GetByte();
        }

        #endregion

        #region Overrides of Command

        public const byte IntroducingCode = Codes.MatchWonCommand;
        public override byte Code
        {
            get { return 21; }
        }

        protected override int? Ttl
        {
            get { return 2000; }
        }

        protected override byte[] OnSerialise()
        {
            // For example, winner 2, games 1 and 3, points 0 and 0, score-card games 5 and 7, and
            // score-card points 2 and 4 serialise to 2,1,0,3,0,5,2,7,4.
            return Serialiser.Add(Winner).Add(P1Games).Add(P1Points).Add(P2Games).Add(P2Points).Add(P1ScoreCardGames).Add(P1ScoreCardPoints).Add(P2ScoreCardGames).Add(P2ScoreCardPoints);
        }

        #endregion
    }
}
