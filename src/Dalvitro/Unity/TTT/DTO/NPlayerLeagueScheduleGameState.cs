/*
 * League schedule snapshot holding current matches as player pairs, a current player-match number,
 * the round number and count, and player ids.
 */
using ProtoBuf;

namespace Dalvitro.Unity.TTT.DTO
{
    [ProtoContract]
    public class NPlayerLeagueScheduleGameState
    {
        private TournamentLeagueMatchGameState[] currentMatches;
        private int[] players;

        [ProtoMember(2)] public int CurrentPlayerMatch;
        [ProtoMember(3)] public int CurrentRound;
        [ProtoMember(5)] public int RoundCount;

        [ProtoMember(1)]
        public TournamentLeagueMatchGameState[] CurrentMatches
        {
            // Both array getters return a new empty array while unset, so the schedule reads as
            // empty rather than null.
            get => currentMatches ?? new TournamentLeagueMatchGameState[0];
            set => currentMatches = value;
        }

        [ProtoMember(4)]
        public int[] Players
        {
            get => players ?? new int[0];
            set => players = value;
        }
    }
}
