/*
 * Marker event; after the first bounce it moves to the net state.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.LittleHouse.Events
{
    public class BallHitsTheNet : ILittleHouseEvent
    {
    }
}
