/*
 * Match snapshot that groups the details, view and umpire state.
 */
using ProtoBuf;

namespace Dalvitro.Unity.TTT.DTO
{
    [ProtoContract]
    public class MatchEventGameState
    {
        [ProtoMember(1)] public MatchDetailsGameState Details;
        [ProtoMember(2)] public MatchViewGameState View;
        [ProtoMember(3)] public UmpireGameState Umpire;

        public MatchEventGameState()
        {
            // Details and View are created here, while Umpire starts null.
            Details = new MatchDetailsGameState();
            View = new MatchViewGameState();
        }

        /// <summary>
        /// False whenever Umpire is null.
        /// </summary>
        public bool IsMatchWon =>
            Umpire != null && Umpire.IsMatchWon;
    }
}
