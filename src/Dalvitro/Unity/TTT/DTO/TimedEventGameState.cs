/*
 * Base state for timed events, adding times-up data, view settings and a career flag to the career
 * event base.
 */
using ProtoBuf;

namespace Dalvitro.Unity.TTT.DTO
{
    /// <summary>
    /// Tags 101 to 106 record which timed subtype was saved, while this type's own members use tags
    /// 1 to 3.
    /// </summary>
    [ProtoContract]
    [ProtoInclude(101, typeof(AccuracyZonesGameState))]
    [ProtoInclude(102, typeof(HalfTableGameState))]
    [ProtoInclude(103, typeof(LittleHouseGameState))]
    [ProtoInclude(104, typeof(MostReturnsGameState))]
    [ProtoInclude(105, typeof(SkittlesGameState))]
    [ProtoInclude(106, typeof(SquaresGameState))]
    public class TimedEventGameState : CareerEventGameState
    {
        [ProtoMember(1)] public TimesUpViewModelGameState TimesUp;
        [ProtoMember(2)] public TimedEventViewGameState View;
        [ProtoMember(3)] public bool IsCareerEvent;

        public bool DisplayingTimesUp =>
            TimesUp != null;
    }
}
