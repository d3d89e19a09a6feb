/*
 * Marker event; RuleState intercepts it and pauses expiring state timers.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.LittleHouse.Events
{
    public class EventPaused : ILittleHouseEvent
    {
    }
}
