/*
 * Holds the parsed forms of incoming datagrams, built by PacketFactory with the local receive
 * time. Packet carries the ack id and bit field, so AckPacket and StdPacket can both feed the ack
 * analysis; StdPacket adds a sequence id and payload. CtrlPacket stands apart from that hierarchy,
 * with a control id and raw payload but no ack fields, so it never reaches the ack handling.
 */
using System;


namespace Lanrimex.Core.Networking
{
	public abstract class Packet
	{
		#region Constructor

		protected Packet(DateTime receivedTime, uint protocolId, uint ackId, uint ackBf)
		{
			this.ReceivedTime = receivedTime;
			this.ProtocolId = protocolId;
			this.AckId = ackId;
			this.AckBf = ackBf;
		}

		#endregion Constructor

		#region Properties

		public uint AckBf { get; private set; }

		public uint AckId { get; private set; }

		public uint ProtocolId { get; private set; }

		/// <summary>
		/// Set at parse time rather than read from the wire; RoundTripTimer measures against it and
		/// time responses are built from it.
		/// </summary>
		public DateTime ReceivedTime { get; private set; }

		#endregion Properties
	}

	/// <summary>
	/// Adds nothing to Packet; the separate type lets PacketFactory route pure acks to their own
	/// callback.
	/// </summary>
	public class AckPacket : Packet
	{
		#region Constructor

		public AckPacket(DateTime receivedTime, uint protocolId, uint ackId, uint ackBf)
			: base(receivedTime, protocolId, ackId, ackBf)
		{
		}

		#endregion Constructor
	}

	public class CtrlPacket
	{
		#region Constructor

		public CtrlPacket(DateTime receivedTime, uint protocolId, byte id, byte[] payload)
		{
			this.ReceivedTime = receivedTime;
			this.ProtocolId = protocolId;
			this.Id = id;
			this.Payload = payload;
		}

		#endregion Constructor

		#region Properties

		/// <summary>
		/// Any control byte other than the standard and ack ids; NetworkAdapter acts only on
		/// TimeRequest and TimeResponse.
		/// </summary>
		public byte Id { get; private set; }

		public byte[] Payload { get; private set; }

		public uint ProtocolId { get; private set; }

		public DateTime ReceivedTime { get; private set; }

		#endregion Properties
	}

	public class StdPacket : Packet
	{
		#region Constructor

		public StdPacket(DateTime receivedTime, uint protocolId, uint seqId, uint ackId, uint ackBf, byte[] payload)
			: base(receivedTime, protocolId, ackId, ackBf)
		{
			this.SeqId = seqId;
			this.Payload = payload;
		}

		#endregion Constructor

		#region Properties

		public byte[] Payload { get; private set; }

		public uint SeqId { get; private set; }

		#endregion Properties
	}
}
