/*
 * Base protobuf contract for career events, holding details, progress and an accessor string
 * shared by five subtypes.
 */
using ProtoBuf;

namespace Dalvitro.Unity.TTT.DTO
{
    /// <summary>
    /// Tags 101 to 105 record which subtype was saved and must not collide with this type's own
    /// members 1 to 3.
    /// </summary>
    [ProtoContract]
    [ProtoInclude(101, typeof(ThrowdownEventGameState))]
    [ProtoInclude(102, typeof(TimedEventGameState))]
    [ProtoInclude(103, typeof(KnockoutEventGameState))]
    [ProtoInclude(104, typeof(LeagueEventGameState))]
    [ProtoInclude(105, typeof(GroupBasedKnockoutEventGameState))]
    public class CareerEventGameState
    {
        [ProtoMember(1)] public CareerDetailsGameState Details;
        [ProtoMember(2)] public CareerProgressGameState CareerProgress;

        [ProtoMember(3)] public string DirectAccessor;

        public CareerEventGameState() { }

        public bool DisplayingCareerProgress =>
            CareerProgress != null;
    }
}
