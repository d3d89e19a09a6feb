/*
 * One knockout round, holding its number and its pairs.
 */
using ProtoBuf;

namespace Dalvitro.Unity.TTT.DTO
{
    [ProtoContract]
    public class TournamentRoundGameState
    {
        private TournamentPairGameState[] pairs;

        [ProtoMember(1)] public int Number;

        [ProtoMember(2)]
        public TournamentPairGameState[] Pairs
        {
            // Returns a new empty array while unset, never null.
            get => pairs ?? new TournamentPairGameState[0];
            set => pairs = value;
        }
    }
}
