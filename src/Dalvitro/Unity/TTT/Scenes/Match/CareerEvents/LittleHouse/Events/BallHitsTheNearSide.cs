/*
 * Marker event; for a served ball it counts the first bounce.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.LittleHouse.Events
{
    public class BallHitsTheNearSide : ILittleHouseEvent
    {
    }
}
