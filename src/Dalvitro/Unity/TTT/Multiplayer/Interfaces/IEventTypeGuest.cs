/*
 * Declares an empty interface that only extends IEventSelectGuestScreen.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Interfaces
{
    public interface IEventTypeGuest : IEventSelectGuestScreen
    {
    }
}
