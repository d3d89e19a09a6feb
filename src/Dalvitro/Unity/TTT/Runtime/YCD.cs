/*
 * Implements VCD as two XCD entries in CB and DB, each holding a user id and a side. One
 * constructor takes four plain ints; CDD uses it with all zeros when no handicap is set. The other
 * reads each player's DB.GB as the id and EB as the side from a TJD.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class YCD : VCD
    {
        public WCD CB { get; private set; }
        public WCD DB { get; private set; }

        public YCD(int playerOne, int playerOneSide, int playerTwo, int playerTwoSide)
        {
            CB = new XCD(playerOne, playerOneSide);
            DB = new XCD(playerTwo, playerTwoSide);
        }
        
        public YCD(TJD remoteParameters)
        {
            UJD playerOne = remoteParameters.FB;
            UJD playerTwo = remoteParameters.GB;

            CB = new XCD(playerOne.DB.GB, playerOne.EB);
            DB = new XCD(playerTwo.DB.GB, playerTwo.EB);
        }

        public sealed class XCD : WCD
        {
            public int CB { get; private set; }
            public int DB { get; private set; }

            public XCD(int userId, int side)
            {
                CB = userId;
                DB = side;
            }
        }
    }
}
