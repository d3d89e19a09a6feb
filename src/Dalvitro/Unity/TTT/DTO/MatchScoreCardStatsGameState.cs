/*
 * Per-player match statistics: an ace-possible flag and counts of aces, points for and against,
 * service faults, unforced errors and winners.
 */
using ProtoBuf;

namespace Dalvitro.Unity.TTT.DTO
{
    [ProtoContract]
    public class MatchScoreCardStatsGameState
    {
        [ProtoMember(1)] public bool AcePossible;
        [ProtoMember(2)] public int Aces;
        [ProtoMember(3)] public int PointsAgainst;
        [ProtoMember(4)] public int PointsFor;
        [ProtoMember(5)] public int ServiceFaults;
        [ProtoMember(6)] public int UnforcedErrors;
        [ProtoMember(7)] public int Winners;

        public MatchScoreCardStatsGameState() { }
    }
}
