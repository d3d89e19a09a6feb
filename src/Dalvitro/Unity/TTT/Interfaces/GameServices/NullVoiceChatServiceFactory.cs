/*
 * Create returns a new NullVoiceChatService on each call, ignoring the network and the connection
 * type.
 */
using Dalvitro.Unity.TTT.Multiplayer;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;

namespace Dalvitro.Unity.TTT.Interfaces.GameServices
{
    public class NullVoiceChatServiceFactory : IVoiceChatServiceFactory
    {
        public IVoiceChatService Create(INetwork network, ConnectionTypes connection)
        {
            return new NullVoiceChatService();
        }
    }
}
