/*
 * Parameterless void callback type for half table rule events.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.HalfTable.Rules
{
    public delegate void HalfTableEventHandler();
}
