/*
 * Tournament group snapshot holding player ids, a group index and flags for whether it holds the
 * player and the opponent.
 */
using ProtoBuf;

namespace Dalvitro.Unity.TTT.DTO
{
    [ProtoContract]
    public class TournamentGroupGameState
    {
        private int[] players;

        [ProtoMember(1)] public bool HasOpponent;
        [ProtoMember(2)] public bool HasPlayer;
        [ProtoMember(3)] public int Index;

        [ProtoMember(4)]
        public int[] Players
        {
            get => players ?? new int[0];
            set => players = value;
        }
    }
}
