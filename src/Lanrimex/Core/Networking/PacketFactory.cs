/*
 * Parses one incoming datagram from a stream and hands the result to the callback for its kind.
 * The stream must start with the 4-byte protocol id this factory was built with. A 1-byte control
 * id follows and selects standard, ack or control parsing. Problems are reported by throwing,
 * which NetworkAdapter discards.
 */
using System;
using System.IO;
using Lanrimex.Core.Extensions;


namespace Lanrimex.Core.Networking
{
	public class PacketFactory
	{
		#region Members

		private readonly uint protocolId;

		#endregion Members

		#region Functions

		/// <summary>
		/// length is the whole datagram, so 13 = 4 protocol + 1 control + 4 ack id + 4 bit field;
		/// any extra bytes are left unread.
		/// </summary>
		private static AckPacket CreateAckPacket(DateTime receivedTime, uint protocolId, long length, Stream data)
		{
			if (length < 13)
				throw new InvalidAckPacketException();

			var ackId = data.ReadUInt32();
			var ackBf = data.ReadUInt32();

			return new AckPacket(receivedTime, protocolId, ackId, ackBf);
		}

		/// <summary>
		/// Has no length check: everything after the control byte, possibly nothing, becomes the
		/// payload.
		/// </summary>
		private static CtrlPacket CreateCtrlPacket(DateTime receivedTime, uint protocolId, byte ctrlId, Stream data)
		{
			var payload = GetPayload(data);
			
			return new CtrlPacket(receivedTime, protocolId, ctrlId, payload);
		}

		private static StdPacket CreateStdPacket(DateTime receivedTime, uint protocolId, long length, Stream data)
		{
			// 17 = 4 protocol + 1 control + 4 sequence + 4 ack id + 4 bit field; a packet of
			// exactly 17 bytes gets an empty payload.
			if (length < 17) throw new InvalidStdPacketException();

			var seqId = data.ReadUInt32();
			var ackId = data.ReadUInt32();
			var ackBf = data.ReadUInt32();
		    var payload = GetPayload(data);

			return new StdPacket(receivedTime, protocolId, seqId, ackId, ackBf, payload);
		}

	    private static byte[] GetPayload(Stream data)
	    {
			// Takes whatever remains after the current position, so it must run after the header
			// fields have been read.
			var payloadLength = (int)(data.Length - data.Position);
			if (payloadLength <= 0)
				return new byte[0];

            var payload = new byte[payloadLength];
			data.Read(payload, 0, payloadLength);
            return payload;
	    }

	    #endregion Functions

		#region Constructor

		public PacketFactory(uint protocolId)
		{
			this.protocolId = protocolId;
		}

		#endregion Constructor

		#region Functions

		public void CreateFrom(Stream data, DateTime receivedTime, Action<AckPacket> onAckPacket = null, Action<StdPacket> onStdPacket = null, Action<CtrlPacket> onCtrlPacket = null)
		{
			// A null stream is reported with the same exception as a stream shorter than 4 bytes.
			if (data == null)
				throw new MissingProtocolIdReceivedException();

			var length = data.Length;

			if (length < 4)
				throw new MissingProtocolIdReceivedException();

			// Foreign traffic is rejected before the control byte is examined.
			if (data.ReadUInt32() != this.protocolId)
				throw new WrongProtocolIdReceivedException();

			if (length < 5)
				throw new MissingControlIdException();

			var id = (byte) data.ReadByte();

			// Only the standard and ack ids have fixed layouts; every other byte value is treated
			// as a control packet. A null callback means that kind is parsed and then ignored.
			switch (id)
			{
				case CtrlIds.Std:
					var fillPacket = CreateStdPacket(receivedTime, this.protocolId, length, data);
					onStdPacket.InvokeIfNotNull(fillPacket);
					break;
				case CtrlIds.Ack:
					var ackPacket = CreateAckPacket(receivedTime, this.protocolId, length, data);
					onAckPacket.InvokeIfNotNull(ackPacket);
					break;
				default:
					var ctrlPacket = CreateCtrlPacket(receivedTime, this.protocolId, id, data);
					onCtrlPacket.InvokeIfNotNull(ctrlPacket);
					break;
			}
		}

		#endregion Functions
	}
}
