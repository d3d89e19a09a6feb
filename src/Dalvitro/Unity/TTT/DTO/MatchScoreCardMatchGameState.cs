/*
 * Per-player match tally holding the points won in each game, games won and lost, and total
 * points.
 */
using ProtoBuf;

namespace Dalvitro.Unity.TTT.DTO
{
    [ProtoContract]
    public class MatchScoreCardMatchGameState
    {
        private int[] pointsWonPerGame;

        [ProtoMember(2)] public int GamesLost;
        [ProtoMember(3)] public int GamesWon;
        [ProtoMember(4)] public int TotalPointsWon;

        [ProtoMember(1)]
        public int[] PointsWonPerGame
        {
            // Returns a new empty array while unset, never null.
            get => pointsWonPerGame ?? new int[0];
            set => pointsWonPerGame = value;
        }
    }
}
