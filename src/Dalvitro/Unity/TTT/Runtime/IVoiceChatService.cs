/*
 * Voice chat connects and disconnects. Every talk and mute notification is registered with a
 * handler plus an ILifetime that bounds the subscription. The factory builds a service from a
 * network session and a connection type.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public interface IVoiceChatService
	{
		void Connect();
		void Disconnect();
		void OnLocalTalkStarted(Action handler, ILifetime lifetime);
		void OnLocalTalkEnded(Action handler, ILifetime lifetime);
		void OnRemoteTalkStarted(Action handler, ILifetime lifetime);
		void OnRemoteTalkEnded(Action handler, ILifetime lifetime);
		void OnMuted(Action handler, ILifetime lifetime);
		void OnUnmuted(Action handler, ILifetime lifetime);
	}

	public interface IVoiceChatServiceFactory
	{
		IVoiceChatService Create(INetworkSession network, ConnectionType connectionType);
	}
}
