/*
 * Guest's session; it redeclares Player1 as the guest type, hiding ISession.Player1 when accessed
 * through this interface.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Interfaces
{
    public interface IGuestSession : ISession
    {
        IMultiplayerGuest Player1 { get; }
    }
}
