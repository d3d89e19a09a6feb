/*
 * What a connection-monitor state needs: the network, timeout settings, elapsed good-connection
 * time, and failure and transition calls.
 */
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Multiplayer.Networking.ConnectionStates;

namespace Dalvitro.Unity.TTT.Multiplayer.Networking
{
	public interface IConnectionMonitorContext
	{
		INetwork Network { get; }

		bool TimeOutDisabled { get; }

		int TimeSinceGoodConnection { get; }

		uint UnavailableTimeOut { get; }

		void ConnectionFailed();

		void TransitionTo(ConnectionMonitorState newState);
	}
}
