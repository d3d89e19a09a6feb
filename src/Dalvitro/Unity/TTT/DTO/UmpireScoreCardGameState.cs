/*
 * Umpire score card holding the match length as best-of and first-to values, plus one score card
 * per player.
 */
using ProtoBuf;

namespace Dalvitro.Unity.TTT.DTO
{
    [ProtoContract]
    public class UmpireScoreCardGameState
    {
        [ProtoMember(1)] public int BestOf;
        [ProtoMember(2)] public int FirstTo;
        [ProtoMember(3)] public MatchScoreCardPlayerGameState P1;
        [ProtoMember(4)] public MatchScoreCardPlayerGameState P2;

        public UmpireScoreCardGameState() { }
    }
}
