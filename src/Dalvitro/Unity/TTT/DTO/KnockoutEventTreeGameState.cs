/*
 * Knockout bracket snapshot holding the current and total round numbers, the rounds with their
 * pairs, and player ids.
 */
using ProtoBuf;

namespace Dalvitro.Unity.TTT.DTO
{
    [ProtoContract]
    public class KnockoutEventTreeGameState
    {
        private int[] players;
        private TournamentRoundGameState[] rounds;

        [ProtoMember(1)] public int CurrentRoundNumber;
        [ProtoMember(2)] public int NumberOfRounds;

        [ProtoMember(3)]
        public TournamentRoundGameState[] Rounds
        {
            // Both array getters return a new empty array while unset, so writes into that array
            // are lost.
            get => rounds ?? new TournamentRoundGameState[0];
            set => rounds = value;
        }

        [ProtoMember(4)]
        public int[] Players
        {
            get => players ?? new int[0];
            set => players = value;
        }
    }
}
