/*
 * Multiplayer session: capabilities, connection type, network, remote time retriever, voice chat
 * and both players. It also holds an event set through SetEvent and reported by HasEvent. Close
 * ends the session.
 */
using Dalvitro.Unity.TTT.Interfaces.GameServices;
using Dalvitro.Unity.TTT.Models.Domain;

namespace Dalvitro.Unity.TTT.Multiplayer.Interfaces
{
  public interface ISession
  {
    ICapabilities Capabilities { get; }
    ConnectionTypes ConnectionType { get; }
    IMultiplayerEvent Event { get; }
    bool HasEvent { get; }
    INetwork Network { get; }
    IRemoteTimeRetriever RemoteTimeRetriever { get; }
    IPlayer Player1 { get; }
    IPlayer Player2 { get; }
    IVoiceChatService VoiceChatService { get; }

    void Close();

    void SetEvent(IMultiplayerEvent e);
  }
}
