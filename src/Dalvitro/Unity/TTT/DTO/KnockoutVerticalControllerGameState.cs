/*
 * Vertical knockout view state made of the bracket tree, an optional visualisation value and a
 * groups flag.
 */
using ProtoBuf;

namespace Dalvitro.Unity.TTT.DTO
{
    [ProtoContract]
    public class KnockoutVerticalControllerGameState
    {
        [ProtoMember(1)] public KnockoutEventTreeGameState Tree;
        [ProtoMember(2)] public int? Visualisation;
        [ProtoMember(3)] public bool HasGroups;
    }
}
