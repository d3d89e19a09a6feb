/*
 * Career event state for a horizontal-bracket knockout, holding the current match, the bracket
 * controller and the players.
 */
using ProtoBuf;

namespace Dalvitro.Unity.TTT.DTO
{
    [ProtoContract]
    public class KnockoutEventGameState : CareerEventGameState
    {
        [ProtoMember(1)] public MatchEventGameState Match;

        private TournamentPlayerGameState[] players;

        [ProtoMember(2)] public KnockoutHorizontalControllerGameState Controller;

        [ProtoMember(3)]
        public TournamentPlayerGameState[] Players
        {
            // Never null; while unset it gives a new empty array.
            get => players ?? new TournamentPlayerGameState[0];
            set => players = value;
        }
    }
}
