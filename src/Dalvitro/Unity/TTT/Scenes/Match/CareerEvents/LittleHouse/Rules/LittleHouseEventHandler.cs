/*
 * Parameterless void callback type for little house rule events.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.LittleHouse.Rules
{
    public delegate void LittleHouseEventHandler();
}
