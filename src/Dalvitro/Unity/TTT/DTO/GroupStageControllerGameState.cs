/*
 * Group-stage snapshot holding the groups, the league schedule and an optional table value.
 */
using ProtoBuf;

namespace Dalvitro.Unity.TTT.DTO
{
    [ProtoContract]
    public class GroupStageControllerGameState
    {
        private TournamentGroupGameState[] groups;
        [ProtoMember(2)] public NPlayerLeagueScheduleGameState Schedule;
        /// <summary>
        /// Nullable, so a saved stream can omit it and it stays null.
        /// </summary>
        [ProtoMember(3)] public int? Table;

        [ProtoMember(1)]
        public TournamentGroupGameState[] Groups
        {
            get => groups ?? new TournamentGroupGameState[0];
            set => groups = value;
        }
    }
}
