/*
 * Marker event; in the rules it leads into TheBallIsInTheHouse.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.LittleHouse.Events
{
    public class BallEntersTheLittleHouse : ILittleHouseEvent
    {
    }
}
