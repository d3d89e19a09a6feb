/*
 * One player's score card, holding current points, the match tally and the statistics block.
 */
using ProtoBuf;

namespace Dalvitro.Unity.TTT.DTO
{
    [ProtoContract]
    public class MatchScoreCardPlayerGameState
    {
        [ProtoMember(1)] public int Points;
        [ProtoMember(2)] public MatchScoreCardMatchGameState Match;
        [ProtoMember(3)] public MatchScoreCardStatsGameState Stats;

        public MatchScoreCardPlayerGameState() { }
    }
}
