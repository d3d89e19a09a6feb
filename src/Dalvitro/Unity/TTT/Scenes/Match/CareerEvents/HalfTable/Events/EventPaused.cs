/*
 * Empty marker that RuleState takes in to pause a state's timer without any transition.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.HalfTable.Events
{
    public class EventPaused : IHalfTableEvent
    {
    }
}
