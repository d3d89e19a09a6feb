/*
 * Tournament entrant snapshot holding an id, names, a flag index, role flags and stats.
 */
using ProtoBuf;

namespace Dalvitro.Unity.TTT.DTO
{
    [ProtoContract]
    public class TournamentPlayerGameState
    {
        /// <summary>
        /// Nullable, so it stays null when no round is stored.
        /// </summary>
        [ProtoMember(1)] public int? DefeatedInRound;
        [ProtoMember(2)] public int FlagIndex;
        [ProtoMember(3)] public int Id;
        [ProtoMember(4)] public bool IsOpponent;
        [ProtoMember(5)] public bool IsPadding;
        [ProtoMember(6)] public bool IsPlayer;
        [ProtoMember(7)] public string FullName;
        [ProtoMember(8)] public string LongName;
        [ProtoMember(9)] public TournamentStatsGameState Stats;
    }
}
