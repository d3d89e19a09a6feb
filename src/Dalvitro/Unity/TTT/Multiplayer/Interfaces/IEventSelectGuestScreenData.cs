/*
 * Serialisable guest screen payload identified by a single byte code.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Interfaces
{
    public interface IEventSelectGuestScreenData : IByteSerialisable
    {
        byte Code { get; }
    }
}
