/*
 * Empty marker. No rule names this type, so it is left to Otherwise handlers.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.HalfTable.Events
{
    public class BallHitsTheEnvironment : IHalfTableEvent
    {
    }
}
