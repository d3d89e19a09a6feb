/*
 * Session-critical score update that names the winner and both players' games and points, each
 * held as a single byte (0 to 255). It uses code 20 and Ttl 1000.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Networking.Commands
{
    public class GameWonCommand : Command, ISessionCritical, IHaveScoreCardData
    {
        #region vars

        public byte Winner { get; private set; }
        public byte P1Games { get; private set; }
        public byte P1Points { get; private set; }
        public byte P2Games { get; private set; }
        public byte P2Points { get; private set; }

        #endregion

        #region construction

        public GameWonCommand(byte winner, byte p1Games, byte p1Points, byte p2Games, byte p2Points)
        {
            Winner = winner;
            P1Games = p1Games;
            P1Points = p1Points;
            P2Games = p2Games;
            P2Points = p2Points;
        }

        public GameWonCommand(byte[] bytes)
        {
            var d = new Deserialiser(bytes);

            // Fields are read in the order OnSerialise writes them. Changing the order on only one
            // side misaligns every byte that follows.
            Winner = d.GetByte();
            P1Games = d.GetByte();
            P1Points = d.GetByte();
            P2Games = d.GetByte();
            P2Points = d.GetByte();
        }

        #endregion

        #region Overrides of Command

        public const byte IntroducingCode = Codes.GameWonCommand;
        public override byte Code
        {
            get { return 20; }
        }

        protected override int? Ttl
        {
            get { return 1000; }
        }

        protected override byte[] OnSerialise()
        {
            // The payload is five bytes. For example, winner 1, P1 with 3 games and 2 points, and
            // P2 with 2 games and 0 points gives 1,3,2,2,0.
            return Serialiser.Add(Winner).Add(P1Games).Add(P1Points).Add(P2Games).Add(P2Points);
        }

        #endregion
    }
}
