/*
 * Serialises the two outgoing packet kinds into the byte layout PacketFactory reads back. Each
 * begins with the 4-byte protocol id and a 1-byte control id. An ack packet then holds the ack id
 * and bit field, 13 bytes in all. A standard packet holds sequence id, ack id and bit field
 * followed by the raw payload, 17 bytes plus the payload.
 */
using System;
using System.IO;
using System.Text;
using Lanrimex.Core.Diagnostics;


namespace Lanrimex.Core.Networking
{
	[Logger(LogLevels.Debug, "/logs/outAckPacket.log")]
	public class OutAckPacket
	{
		#region Members

		private readonly uint ackBf;
		private readonly uint ackId;
		private readonly uint proId;

		#endregion Members

		#region Constructor

		public OutAckPacket(uint proId, uint ackId, uint ackBf)
		{
			this.proId = proId;
			this.ackId = ackId;
			this.ackBf = ackBf;
		}

		#endregion Constructor

		#region Functions

		/// <summary>
		/// BitConverter writes the uint in the machine's native byte order, so the reading side
		/// must decode in that same order.
		/// </summary>
		private static void WriteToStream(Stream stream, uint value)
		{
			var bytes = BitConverter.GetBytes(value);
			stream.Write(bytes, 0, bytes.Length);
		}

		public void Log()
		{
		}

		public byte[] ToBytes()
		{
			var stream = new MemoryStream();

			WriteToStream(stream, this.proId);
			stream.WriteByte(CtrlIds.Ack);
			WriteToStream(stream, this.ackId);
			WriteToStream(stream, this.ackBf);

			return stream.ToArray();
		}

		#endregion Functions
	}

	[Logger(LogLevels.Debug, "/logs/outPacket.log")]
	public class OutStdPacket
	{
		#region Members

		private readonly uint ackBf;
		private readonly uint ackId;
		private readonly byte[] payload;
		private readonly uint proId;

		#endregion Members

		#region Constructor

		public OutStdPacket(uint proId, uint seqId, uint ackId, uint ackBf, byte[] payload = null)
		{
			this.proId = proId;
			this.ackId = ackId;
			this.ackBf = ackBf;
			// A null payload becomes an empty array so ToBytes can always write it; the packet is
			// then exactly 17 bytes.
			this.payload = payload ?? new byte[0];

			this.SeqId = seqId;
		}

		#endregion Constructor

		#region Properties

		/// <summary>
		/// Exposed so NetworkAdapter can return it to the caller and record the send under the same
		/// id.
		/// </summary>
		public uint SeqId { get; private set; }

		#endregion Properties

		#region Functions

		private static void WriteToStream(Stream stream, uint value)
		{
			var bytes = BitConverter.GetBytes(value);
			stream.Write(bytes, 0, bytes.Length);
		}

		public void Log()
		{
		}

		public byte[] ToBytes()
		{
			var stream = new MemoryStream();

			WriteToStream(stream, this.proId);
			// Field order here must match the read order in PacketFactory.CreateStdPacket:
			// sequence id, ack id, bit field, then payload.
			stream.WriteByte(CtrlIds.Std);
			WriteToStream(stream, this.SeqId);
			WriteToStream(stream, this.ackId);
			WriteToStream(stream, this.ackBf);
			stream.Write(this.payload, 0, this.payload.Length);

			return stream.ToArray();
		}

		#endregion Functions
	}
}
