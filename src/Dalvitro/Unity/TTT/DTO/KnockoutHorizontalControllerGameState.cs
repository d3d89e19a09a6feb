/*
 * Horizontal knockout view state made of the bracket tree and an optional visualisation value.
 */
using ProtoBuf;

namespace Dalvitro.Unity.TTT.DTO
{
    [ProtoContract]
    public class KnockoutHorizontalControllerGameState
    {
        [ProtoMember(1)] public KnockoutEventTreeGameState Tree;
        [ProtoMember(2)] public int? Visualisation;
    }
}
