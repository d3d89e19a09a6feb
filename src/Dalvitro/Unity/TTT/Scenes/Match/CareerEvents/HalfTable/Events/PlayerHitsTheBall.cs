/*
 * Empty marker that the rules match by type to begin a serve or a return.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.HalfTable.Events
{

    public class PlayerHitsTheBall : IHalfTableEvent
    {
    }
}
