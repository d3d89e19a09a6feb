/*
 * Network adapter with no connection: Connect, Disconnect and both send methods do nothing.
 */
using System;

namespace Dalvitro.Unity.TTT.Interfaces
{
	public class NullNetworkAdapter : INetworkAdapter
	{
        /// <summary>
        /// These field-like events store their handlers, but this class never raises them, so
        /// callers never hear Connected.
        /// </summary>
        public event Action Connected;
        public event Action Disconnected;
        public event Action<string> MessageReceived;

        public void Connect()
        {
        }

        public void Disconnect()
        {
        }

        public void SendMessageReliably(string msg)
        {
        }

        public void SendMessageUnreliably(string msg)
        {
        }

		public void Dispose()
		{
		}
	}
}
