/*
 * One knockout pairing holding player ids, an index and flags for padding and for holding the
 * player.
 */
using ProtoBuf;

namespace Dalvitro.Unity.TTT.DTO
{
    [ProtoContract]
    public class TournamentPairGameState
    {
        private int[] players;

        [ProtoMember(1)] public bool HasPadding;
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
