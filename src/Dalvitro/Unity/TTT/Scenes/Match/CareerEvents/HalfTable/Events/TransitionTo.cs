/*
 * Empty marker that AndThen raises on entry so a state passes straight through.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.HalfTable.Events
{
    public class TransitionTo : IHalfTableEvent
    {
    }
}
