/*
 * Small message classes describing network happenings, each holding the values it was built with
 * behind private setters. NetworkEvent is only a common base with a protected constructor, so only
 * its subclasses can be created.
 */
using System.Net;


namespace Lanrimex.Core.Networking
{
	public abstract class NetworkEvent
	{
		protected NetworkEvent() { }
	}

	public class PacketReceived : NetworkEvent
	{
		public PacketReceived(StdPacket packet)
		{
			this.Packet = packet;
		}

		public StdPacket Packet { get; private set; }
	}

	/// <summary>
	/// SeqIds keeps the caller's array reference, so later changes to that array show through.
	/// </summary>
	public class PacketsAcked : NetworkEvent
	{
		public PacketsAcked(uint[] seqIds)
		{
			this.SeqIds = seqIds;
		}

		public uint[] SeqIds { get; private set; }
	}

	public class PacketsNacked : NetworkEvent
	{
		public PacketsNacked(uint[] seqIds)
		{
			this.SeqIds = seqIds;
		}

		public uint[] SeqIds { get; private set; }
	}

	public class DiscoveryFailed : NetworkEvent
	{
		public DiscoveryFailed() { }
	}

	public class DiscoveryTimedOut : NetworkEvent
	{
		public DiscoveryTimedOut() { }
	}

	public class RemoteTimeReceived : NetworkEvent
	{
		public RemoteTimeReceived(RemoteTime remoteTime)
		{
			this.RemoteTime = remoteTime;
		}

		public RemoteTime RemoteTime { get; private set; }
	}

	public class Paired : NetworkEvent
	{
		public Paired(IPEndPoint localEndPoint, IPEndPoint remoteEndPoint)
		{
			this.LocalEndPoint = localEndPoint;
			this.RemoteEndPoint = remoteEndPoint;
		}

		public IPEndPoint LocalEndPoint { get; private set; }

		public IPEndPoint RemoteEndPoint { get; private set; }
	}
}
