/*
 * Builds a Network over a UdpNetworkInterface between the given endpoints, with a new serialiser
 * and broadcaster for each call and the fixed ProtocolId.
 */
using System.Net;
using Lanrimex.Core.Networking;

namespace Dalvitro.Unity.TTT.Multiplayer.Networking
{
	public class NetworkFactory : INetworkFactory

	{
		public const uint ProtocolId = 3498193412;

		public Network Create( IPEndPoint localEndPoint, IPEndPoint remoteEndPoint )
		{
			var serialiser = new MessageSerialiser();
			var broadcaster = new MessageBroadcaster();
			return new Network( new UdpNetworkInterface( localEndPoint, remoteEndPoint ), serialiser, broadcaster, ProtocolId );
		}
	}
}
