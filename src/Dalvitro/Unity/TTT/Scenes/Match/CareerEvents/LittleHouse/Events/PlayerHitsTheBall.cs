/*
 * Marker event; from ready for service it starts TheBallIsServedAndInMotion.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.LittleHouse.Events
{
    public class PlayerHitsTheBall : ILittleHouseEvent
    {
    }
}
