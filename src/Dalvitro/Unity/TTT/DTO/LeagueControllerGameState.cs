/*
 * League snapshot holding one group, its schedule, an optional table value and the player list.
 */
using ProtoBuf;

namespace Dalvitro.Unity.TTT.DTO
{
    [ProtoContract]
    public class LeagueControllerGameState
    {
        private TournamentPlayerGameState[] players;

        [ProtoMember(1)] public TournamentGroupGameState Group;
        [ProtoMember(2)] public NPlayerLeagueScheduleGameState Schedule;
        [ProtoMember(3)] public int? Table;

        [ProtoMember(4)]
        public TournamentPlayerGameState[] Players
        {
            // Never null; while unset it gives a new empty array.
            get => players ?? new TournamentPlayerGameState[0];
            set => players = value;
        }
    }
}
