/*
 * Marker event; after the first bounce it leads to ItsAGoodShot.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.LittleHouse.Events
{
    public class BallHitsTheFarSide : ILittleHouseEvent
    {
    }
}
