/*
 * Declares an empty interface that only extends IEventSelectHostScreen.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Interfaces
{
    public interface IEventTypeSelectHost : IEventSelectHostScreen
    {
    }
}
