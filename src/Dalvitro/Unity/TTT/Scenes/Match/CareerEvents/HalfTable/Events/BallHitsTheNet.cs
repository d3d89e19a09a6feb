/*
 * Empty marker that the rules match by type to enter the net-touch states.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.HalfTable.Events
{
    public class BallHitsTheNet : IHalfTableEvent
    {
    }
}
