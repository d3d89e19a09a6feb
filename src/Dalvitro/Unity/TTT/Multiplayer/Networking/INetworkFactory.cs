/*
 * Builds a Network between a local and a remote IP endpoint.
 */
using System.Net;

namespace Dalvitro.Unity.TTT.Multiplayer.Networking
{
	public interface INetworkFactory
	{
		Network Create(IPEndPoint localEndPoint, IPEndPoint remoteEndPoint);
	}
}
