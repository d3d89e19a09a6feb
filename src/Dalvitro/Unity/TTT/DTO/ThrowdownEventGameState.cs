/*
 * Career event state for a throwdown, holding the match and an integer entry stake.
 */
using ProtoBuf;

namespace Dalvitro.Unity.TTT.DTO
{
    [ProtoContract]
    public class ThrowdownEventGameState : CareerEventGameState
    {
        [ProtoMember(1)] public MatchEventGameState Match;
        [ProtoMember(2)] public int EntryStake;
    }
}
