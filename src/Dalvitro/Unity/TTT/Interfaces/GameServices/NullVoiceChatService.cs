/*
 * Voice chat service that never connects. The toggle and refresh calls do nothing, and each
 * SubscribeTo_ method drops both its callback and its disposer, so no connection-state callback
 * ever fires.
 */
using System;
using Dalvitro.Unity.TTT.Multiplayer;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;

namespace Dalvitro.Unity.TTT.Interfaces.GameServices
{
    public class NullVoiceChatService : IVoiceChatService
    {
        public void P1Toggle()
        {
        }

        public void Refresh()
        {
        }

        /// <summary>
        /// Because nothing is registered, subscribing and later disposing need no particular order
        /// for this service, and subscribing twice is harmless.
        /// </summary>
        public void SubscribeTo_BothConnected(Action callback, IDisposer disposer)
        {
        }

        public void SubscribeTo_NoConnections(Action callback, IDisposer disposer)
        {
        }

        public void SubscribeTo_P1Connected(Action callback, IDisposer disposer)
        {
        }

        public void SubscribeTo_P1ConnectedP2Connecting(Action callback, IDisposer disposer)
        {
        }

        public void SubscribeTo_P2Connected(Action callback, IDisposer disposer)
        {
        }

        public void SubscribeTo_P2Connecting(Action callback, IDisposer disposer)
        {
        }
    }
}
