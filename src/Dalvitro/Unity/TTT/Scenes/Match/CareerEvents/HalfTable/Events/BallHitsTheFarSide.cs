/*
 * Empty marker that the rules match by type, mostly to move towards ItsAGoodShot.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.HalfTable.Events
{
    public class BallHitsTheFarSide : IHalfTableEvent
    {
    }
}
