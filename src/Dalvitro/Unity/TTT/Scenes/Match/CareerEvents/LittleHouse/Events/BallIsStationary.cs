/*
 * Marker event; no rule in LittleHouseRules names this type.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.LittleHouse.Events
{
    public class BallIsStationary : ILittleHouseEvent
    {
    }
}
