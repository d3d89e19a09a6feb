/*
 * Sends one message together with an untyped action object.
 */
using Lanrimex.Core.Networking;

namespace Dalvitro.Unity.TTT.Multiplayer.Networking
{
	public interface IMessageBroadcaster
	{
		void Broadcast(IMessage message, object action);
	}
}
