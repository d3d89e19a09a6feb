/*
 * Marker event; RuleState intercepts it and resumes expiring state timers.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.LittleHouse.Events
{
    public class EventResumed : ILittleHouseEvent
    {
    }
}
