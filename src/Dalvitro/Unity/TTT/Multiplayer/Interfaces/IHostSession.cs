/*
 * Host's session; it redeclares Player1 as IMultiplayerHost, which extends IPlayer.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Interfaces
{
    public interface IHostSession : ISession
    {
        IMultiplayerHost Player1 { get; }
    }
}
