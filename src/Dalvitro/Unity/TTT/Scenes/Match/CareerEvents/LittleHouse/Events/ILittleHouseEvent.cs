/*
 * Marks little-house career events as IEvent without adding members.
 */
using Dalvitro.Unity.States;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.LittleHouse.Events
{
    public interface ILittleHouseEvent : IEvent
    {
    }
}
