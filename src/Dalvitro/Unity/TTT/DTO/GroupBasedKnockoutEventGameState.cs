/*
 * Career event state that combines a match, a player list, a group-stage controller and a vertical
 * knockout controller, with IsGroupStage as a flag between them.
 */
using ProtoBuf;

namespace Dalvitro.Unity.TTT.DTO
{
    [ProtoContract]
    public class GroupBasedKnockoutEventGameState : CareerEventGameState
    {
        [ProtoMember(1)] public MatchEventGameState Match;

        private TournamentPlayerGameState[] players;

        [ProtoMember(3)] public GroupStageControllerGameState GroupStage;
        [ProtoMember(4)] public KnockoutVerticalControllerGameState Knockout;
        [ProtoMember(5)] public bool IsGroupStage;

        [ProtoMember(2)]
        public TournamentPlayerGameState[] Players
        {
            // Returns a new empty array while unset, never null.
            get => players ?? new TournamentPlayerGameState[0];
            set => players = value;
        }
    }
}
