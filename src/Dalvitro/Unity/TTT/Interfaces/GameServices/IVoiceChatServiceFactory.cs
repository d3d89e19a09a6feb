/*
 * Builds a voice chat service for a given network and connection type.
 */
using Dalvitro.Unity.TTT.Multiplayer;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;

namespace Dalvitro.Unity.TTT.Interfaces.GameServices
{
    public interface IVoiceChatServiceFactory
    {
        #region Public methods

        IVoiceChatService Create(INetwork network, ConnectionTypes connection);
        #endregion
    }
}
