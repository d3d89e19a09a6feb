/*
 * Wraps a UdpDiscoveryListener so its Discovered broadcasts reach subscribers during
 * Context.Eventing.Update rather than at the moment the listener raises them. Each broadcast goes
 * into a MarshalledEventHandler, which queues it and later replays it through OnDiscovered to this
 * class's own Discovered event. Start and Stop pass straight through; Dispose unhooks both links
 * before disposing the handler and then the inner listener.
 */
using System;
using Lanrimex.Core.Networking;

namespace Dalvitro.Unity.TTT.Multiplayer.LocalLobby
{
    public class ThreadMarshalledUdpDiscoveryListener : IUdpDiscoveryListener
    {
        private readonly IUdpDiscoveryListener listener;
        private readonly MarshalledEventHandler<BroadcastData> marshalledEventHandler;
        /// <summary>
        /// Starts as an empty lambda so OnDiscovered can invoke it without a null check when nobody
        /// subscribes.
        /// </summary>
        private Action<BroadcastData> discovered = (a) => { };

        public ThreadMarshalledUdpDiscoveryListener(string id, string serviceName, Action<string> failed)
        {
            listener = new UdpDiscoveryListener(id, serviceName, failed);
            marshalledEventHandler = new MarshalledEventHandler<BroadcastData>();
            listener.Discovered += marshalledEventHandler.Handler;
            marshalledEventHandler.Event += OnDiscovered;
        }

        public event Action<BroadcastData> Discovered
        {
            add => discovered += value;
            remove => discovered -= value;
        }

        public void Dispose()
        {
            // Unhooks first so the inner listener no longer feeds a handler that is about to be
            // disposed.
            listener.Discovered -= marshalledEventHandler.Handler;
            marshalledEventHandler.Event -= OnDiscovered;
            marshalledEventHandler.Dispose();
            listener.Dispose();
        }

        public void Start()
            => listener.Start();

        public void Stop()
            => listener.Stop();

        private void OnDiscovered(BroadcastData data)
            => discovered(data);
    }
}
