/*
 * Message transport whose connection state is reported through Connected and Disconnected events.
 * String messages are sent reliably or unreliably and arrive through MessageReceived.
 */
using System;

namespace Dalvitro.Unity.TTT.Interfaces
{
    public interface INetworkAdapter : IDisposable
    {
        #region Events

        event Action Connected;

        event Action Disconnected;

        event Action<string> MessageReceived;
        #endregion

        #region Public methods

        void Connect();

        void Disconnect();

        void SendMessageReliably(string msg);

        void SendMessageUnreliably(string msg);
        #endregion

    }
}
