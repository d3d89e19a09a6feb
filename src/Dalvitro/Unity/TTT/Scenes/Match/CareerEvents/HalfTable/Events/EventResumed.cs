/*
 * Empty marker that RuleState takes in to resume a paused timer, with the state left unchanged.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.HalfTable.Events
{
    public class EventResumed : IHalfTableEvent
    {
    }
}
