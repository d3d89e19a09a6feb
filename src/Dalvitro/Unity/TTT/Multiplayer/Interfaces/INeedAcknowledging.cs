/*
 * A command that is also a message, carrying a uint id assigned through SetId.
 */
using Lanrimex.Core.Networking;

namespace Dalvitro.Unity.TTT.Multiplayer.Interfaces
{
    public interface INeedAcknowledging : ICommand, IMessage
    {
        uint Id { get; }

        void SetId(uint id);
    }
}
