/*
 * One scheduled league match, stored as two integer player values.
 */
using ProtoBuf;

namespace Dalvitro.Unity.TTT.DTO
{
    [ProtoContract]
    public class TournamentLeagueMatchGameState
    {
        [ProtoMember(1)] public int Player1;
        [ProtoMember(2)] public int Player2;

        public TournamentLeagueMatchGameState() { }
    }
}
