/*
 * Voice chat between two players. P1Toggle and Refresh act on the service, and callers subscribe
 * to connection states, each subscription also taking an IDisposer.
 */
using System;

namespace Dalvitro.Unity.TTT.Interfaces.GameServices
{
    public interface IVoiceChatService
    {
        #region Public methods

        void P1Toggle();

        void Refresh();

        /// <summary>
        /// The six states cover both, neither, or either player connected, and P2 connecting with
        /// or without P1 already connected.
        /// </summary>
        void SubscribeTo_BothConnected (Action callback, IDisposer disposer);

        void SubscribeTo_NoConnections (Action callback, IDisposer disposer);

        void SubscribeTo_P1Connected (Action callback, IDisposer disposer);

        void SubscribeTo_P1ConnectedP2Connecting (Action callback, IDisposer disposer);

        void SubscribeTo_P2Connected (Action callback, IDisposer disposer);

        void SubscribeTo_P2Connecting (Action callback, IDisposer disposer);
        #endregion
    }
}
