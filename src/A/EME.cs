/*
 * Frames messages for transport. BB writes a message as its id byte, a two-byte length, then the
 * payload from OE. AB splits a buffer of such frames back into messages, and CB picks the message
 * type by id. Unknown ids decode as GME.
 */
using System;
using System.Collections.Generic;
using Dalvitro.Unity.TTT.Runtime;

namespace A
{
	[NJF(OJF.IB, "/logs/messageSerialiser.log", false, "")]
	public sealed class EME : YJF
	{
		public WJF[] AB(byte[] buffer)
		{
			List<WJF> list = new List<WJF>();
			int offset = 0;
			// Each frame needs 3 header bytes: the id and a 16-bit length. Fewer trailing bytes
			// end the loop and are dropped.
			while (buffer.Length - offset >= 3)
			{
				byte messageId = buffer[offset];
				offset++;
				// The length is read with BitConverter, so in the host's byte order. For example,
				// bytes 05 00 on a little-endian host give 5.
				short length = BitConverter.ToInt16(buffer, offset);
				offset += 2;
				// A negative length, or one longer than the remaining bytes, is logged. AB then
				// returns the messages decoded so far and drops the rest.
				if (length < 0 || buffer.Length - offset < length)
				{
					TL.JB("Could not read {0} bytes from payload.", length);
					return list.ToArray();
				}
				// The payload is copied out of the buffer before offset moves past it to the next
				// frame.
				byte[] payload = TIF.EB(buffer, offset, length);
				offset += length;
				WJF item = CB(messageId, payload);
				list.Add(item);
			}
			return list.ToArray();
		}

		public byte[] BB(WJF message)
		{
			byte id = message.RD;
			byte[] array = message.OE();
			// A null payload is sent as the id plus a two-byte zero length, which AB reads back as
			// an empty payload.
			if (array == null)
			{
				return TIF.CB(id, new byte[1][] { new byte[2] });
			}
			// JJF.GB encodes the length that AB later reads back with BitConverter.ToInt16.
			ushort length = (ushort)array.Length;
			return TIF.CB(id, new byte[2][]
			{
				JJF.GB(length),
				array
			});
		}

		/// <summary>
		/// Maps an id to its message type. Types built with no arguments ignore the payload. Any id
		/// not listed, such as 38 or anything above 56, falls through to a GME.
		/// </summary>
		private static WJF CB(byte id, byte[] payload)
		{
			switch (id)
			{
			case 32:
				return new QKE(payload);
			case 5:
				return new QLE(payload);
			case 7:
				return new RLE(payload);
			case 9:
				return new SLE(payload);
			case 6:
				return new TLE(payload);
			case 12:
				return new SKE();
			case 28:
				return new ULE(payload);
			case 55:
				return new LEE(payload);
			case 33:
				return new PJE();
			case 18:
				return new VKE(payload);
			case 11:
				return new WKE();
			case 44:
				return new RGE(payload);
			case 22:
				return new XKE();
			case 20:
				return new YKE(payload);
			case 49:
				return new MEE(payload);
			case 51:
				return new KGE(payload);
			case 47:
				return new LGE(payload);
			case 48:
				return new MGE(payload);
			case 53:
				return new NGE(payload);
			case 52:
				return new OGE(payload);
			case 46:
				return new XLE(payload);
			case 30:
				return new TKE();
			case 8:
				return new OME(payload);
			case 16:
				return new DLE();
			case 29:
				return new UKE();
			case 14:
				return new GLE();
			case 1:
				return new ZKE(payload);
			case 2:
				return new YLE();
			case 15:
				return new JLE();
			case 3:
				return new INE(payload);
			case 4:
				return new PGE(payload);
			case 31:
				return new DME(payload);
			case 39:
				return new RJE(payload);
			case 40:
				return new OJE(payload);
			case 24:
				return new ALE();
			case 54:
				return new SGE(payload);
			case 23:
				return new BLE();
			case 36:
				return new SJE(payload);
			case 21:
				return new CLE(payload);
			case 34:
				return new UJE();
			case 0:
				return new GME();
			case 37:
				return new TJE(payload);
			case 19:
				return new ELE(payload);
			case 50:
				return new TGE(payload);
			case 10:
				return new HLE();
			case 13:
				return new HME();
			case 25:
				return new FLE();
			case 56:
				return new UGE(payload);
			case 43:
				return new VJE();
			case 45:
				return new VGE(payload);
			case 17:
				return new ILE();
			case 26:
				return new KLE();
			case 42:
				return new WJE();
			case 35:
				return new XJE();
			case 27:
				return new LLE();
			case 41:
				return new IME(payload);
			}
			return new GME();
		}
	}
}
