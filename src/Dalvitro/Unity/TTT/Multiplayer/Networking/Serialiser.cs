/*
 * Builds byte arrays for network messages by chaining Add calls. Each static Add starts a new
 * InnerSerialiser, and every later Add appends to its memory stream in call order. Bools are the
 * exception: they are packed into one bit byte that Serialise, or the implicit byte[] conversion,
 * writes at the end. A reader must therefore read the bool byte last, whatever order the bools
 * were added in. SerialisationExtensions reads and writes a full-precision Vector3 as three
 * floats.
 */
using System;
using System.IO;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using UnityEngine;
using Lanrimex.Core.Extensions;
namespace Dalvitro.Unity.TTT.Multiplayer.Networking
{
	public class Serialiser
	{
		public static InnerSerialiser Add(bool v)
		{
			return new InnerSerialiser().Add(v);
		}

		public static InnerSerialiser Add(byte v)
		{
			return new InnerSerialiser().Add(v);
		}
		public static InnerSerialiser Add(byte[] v)
		{
			return new InnerSerialiser().Add(v);
		}

		public static InnerSerialiser Add(long v)
		{
			return new InnerSerialiser().Add(v);
		}

		public static InnerSerialiser Add(IByteSerialisable v)
		{
			return new InnerSerialiser().Add(v);
		}

		public static InnerSerialiser Add(Point v)
		{
			return new InnerSerialiser().Add(v);
		}

		public static InnerSerialiser Add(uint v)
		{
			return new InnerSerialiser().Add(v);
		}

		public static InnerSerialiser Add(short v)
		{
			return new InnerSerialiser().Add(v);
		}

		public static InnerSerialiser Add(string v)
		{
			return new InnerSerialiser().Add(v);
		}

		public static InnerSerialiser Add(ushort v)
		{
			return new InnerSerialiser().Add(v);
		}

		public static InnerSerialiser Add(Vector3 v)
		{
			return new InnerSerialiser().Add(v);
		}

		public static InnerSerialiser Add(Vector3 v, byte scale)
		{
			return new InnerSerialiser().Add(v, scale);
		}

		public class InnerSerialiser : ISerialiser
		{
			private readonly MemoryStream stream;
			private BitField bitField;

			public InnerSerialiser()
			{
				stream = new MemoryStream();
			}

			public InnerSerialiser Add(bool v)
			{
				if (bitField == null)
					bitField = new BitField();

				bitField.Write(v);
				return this;
			}

			public InnerSerialiser Add(byte v)
			{
				stream.WriteByte(v);
				return this;
			}

			public InnerSerialiser Add(byte[] v)
			{
				stream.Write(v, 0, v.Length);
				return this;
			}

			public InnerSerialiser Add(IByteSerialisable v)
			{
				var buffer = v.Serialise();
				stream.Write(buffer, 0, buffer.Length);
				return this;
			}

			public InnerSerialiser Add(uint v)
			{
				var buffer = v.GetBytes();
				stream.Write(buffer, 0, buffer.Length);
				return this;
			}

			public InnerSerialiser Add(float v)
			{
				var buffer = v.GetBytes();
				stream.Write(buffer, 0, buffer.Length);
				return this;
			}

			public InnerSerialiser Add(long v)
			{
				byte[] buffer = BitConverter.GetBytes(v);
				stream.Write(buffer, 0, buffer.Length);
				return this;
			}

			public InnerSerialiser Add(Point v)
			{
				stream.Write(v.x.GetBytes(), 0, 4);
				stream.Write(v.y.GetBytes(), 0, 4);
				return this;
			}

			public InnerSerialiser Add(short v)
			{
				var buffer = v.GetBytes();
				stream.Write(buffer, 0, buffer.Length);
				return this;
			}

			/// <summary>
			/// Written as a two-byte length followed by the UTF-8 bytes; an empty string becomes
			/// just two zero bytes. The limit applies to the byte count, not the character count.
			/// </summary>
			public InnerSerialiser Add(string v)
			{
				var data = v.ToUtf8Bytes();
				var length = data.Length;
				var minWidth = (ushort) length;
				if (length > ushort.MaxValue)
					throw new InvalidDataException("You can't serialise a string greater than {0} bytes long.".Fill(ushort.MaxValue));

				var buffer = minWidth.GetBytes();
				stream.Write(buffer, 0, 2);
				stream.Write(data, 0, length);
				return this;
			}

			public InnerSerialiser Add(ushort v)
			{
				var buffer = v.GetBytes();
				stream.Write(buffer, 0, buffer.Length);
				return this;
			}

			/// <summary>
			/// Null is encoded as nullValue, so a real value equal to nullValue cannot be told
			/// apart from null.
			/// </summary>
			public InnerSerialiser Add(ushort? v, ushort nullValue)
			{
				var buffer = (v ?? nullValue).GetBytes();
				stream.Write(buffer, 0, buffer.Length);
				return this;
			}

			public InnerSerialiser Add(Vector3 v)
			{
				stream.Write(v.x.GetBytes(), 0, 4);
				stream.Write(v.y.GetBytes(), 0, 4);
				stream.Write(v.z.GetBytes(), 0, 4);
				return this;
			}

			/// <summary>
			/// Each component is multiplied by 10.Pow(scale) and truncated toward zero into a
			/// short, taking 6 bytes instead of 12. With a multiplier of 100, 1.239 becomes 123,
			/// and scaled components must stay within the short range, here about ±327.
			/// </summary>
			public InnerSerialiser Add(Vector3 v, byte scale)
			{
				var mul = 10.Pow((double) scale);
				stream.Write(((short)(v.x * mul)).GetBytes(), 0, 2);
				stream.Write(((short)(v.y * mul)).GetBytes(), 0, 2);
				stream.Write(((short)(v.z * mul)).GetBytes(), 0, 2);
				return this;
			}

			public byte[] Serialise()
			{
				WriteBitField();
				return stream.ToArray();
			}

			/// <summary>
			/// Clearing bitField means a second Serialise call does not write the byte again. Bools
			/// added after that start a new byte.
			/// </summary>
			private void WriteBitField()
			{
				if (bitField == null)
					return;

				var value = bitField.ToByte();
				bitField = null;
				stream.WriteByte(value);
			}

			public static implicit operator byte[](InnerSerialiser it)
			{
				return it.Serialise();
			}

			private class BitField
			{
				private int index;
				private byte bf;

				public byte ToByte()
				{
					return bf;
				}

				/// <summary>
				/// Bit n holds the nth bool added, so true, false, true gives 0x05. A ninth bool
				/// throws.
				/// </summary>
				public void Write(bool v)
				{
					if (index == 8)
						throw new InvalidOperationException("BitField serialisation currently only supports one byte of data.");

					if (v)
						if (index == 0)
							bf = 0x01;
						else
							bf = (byte) (bf | (0x01 << index));

					index++;
				}
			}
		}
	}

	public static class SerialisationExtensions
	{
		/// <summary>
		/// Reads three consecutive 4-byte floats x, y and z, so it needs 12 bytes from startIndex.
		/// </summary>
		public static Vector3 DeserialiseToVector3(this byte[] b, int startIndex = 0)
		{
			var vx = BitConverter.ToSingle(b, startIndex);
			var vy = BitConverter.ToSingle(b, startIndex + 4);
			var vz = BitConverter.ToSingle(b, startIndex + 8);
			return new Vector3(vx, vy, vz);
		}

		public static byte[] Serialise(this Vector3 v)
		{
			return new[] {v.x.GetBytes(), v.y.GetBytes(), v.z.GetBytes()}.Combine();
		}
	}
}
