/*
 * Career event state for a league, holding the current match and the league controller.
 */
using ProtoBuf;

namespace Dalvitro.Unity.TTT.DTO
{
    [ProtoContract]
    public class LeagueEventGameState : CareerEventGameState
    {
        [ProtoMember(1)] public MatchEventGameState Match;
        [ProtoMember(2)] public LeagueControllerGameState Controller;
    }
}
