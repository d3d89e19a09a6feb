/*
 * Timed-event state extended with a squares scorer snapshot.
 */
using ProtoBuf;

namespace Dalvitro.Unity.TTT.DTO
{
    [ProtoContract]
    public class SquaresGameState : TimedEventGameState
    {
        [ProtoMember(1)] public SquaresScorerGameState Scorer;
    }
}
