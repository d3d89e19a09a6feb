/*
 * Marks half-table career events as IEvent without adding members.
 */
using Dalvitro.Unity.States;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.HalfTable.Events
{
    public interface IHalfTableEvent : IEvent
    {
    }
}
