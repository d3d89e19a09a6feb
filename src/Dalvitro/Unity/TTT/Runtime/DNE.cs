/*
 * Builds byte arrays from values of many kinds. Each static AB overload starts a new CNE writer
 * with one value, and the CB calls chain more values onto an in-memory stream. DB or the static EB
 * returns the result. Booleans do not go to the stream right away: they collect in a BitField,
 * which DB writes as one final byte after all other data, whatever order the calls came in.
 */
using System;
using System.IO;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class DNE
	{
		public static CNE AB(bool value) { return new CNE().CB(value); }
		public static CNE AB(byte value) { return new CNE().CB(value); }
		public static CNE AB(byte[] value) { return new CNE().CB(value); }
		public static CNE AB(long value) { return new CNE().CB(value); }
		public static CNE AB(XZ value) { return new CNE().CB(value); }
		public static CNE AB(IG value) { return new CNE().CB(value); }
		public static CNE AB(uint value) { return new CNE().CB(value); }
		public static CNE AB(short value) { return new CNE().CB(value); }
		public static CNE AB(string value) { return new CNE().CB(value); }
		public static CNE AB(ushort value) { return new CNE().CB(value); }
		public static CNE AB(Vector3 value) { return new CNE().CB(value); }
		public static CNE AB(Vector3 value, byte decimals) { return new CNE().CB(value, decimals); }

		public sealed class CNE : ANE
		{
			private readonly MemoryStream _stream = new MemoryStream();
			/// <summary>
			/// Null until the first bool is written, and reset to null after it is flushed, so no
			/// bit byte appears when no bools were added.
			/// </summary>
			private BitField _bitField = null;

			public CNE() { }

			public static byte[] EB(CNE writer)
			{
				return writer.DB();
			}

			public CNE CB(bool value)
			{
				if (_bitField == null)
				{
					_bitField = new BitField();
				}

				// Up to eight bools share one byte; a ninth throws.
				_bitField.Add(value);

				return this;
			}

			public CNE CB(byte value)
			{
				_stream.WriteByte(value);

				return this;
			}

			public CNE CB(byte[] value)
			{
				_stream.Write(value, 0, value.Length);

				return this;
			}

			public CNE CB(XZ value)
			{
				byte[] bytes = value.TB();

				_stream.Write(bytes, 0, bytes.Length);

				return this;
			}

			public CNE CB(uint value)
			{
				byte[] bytes = TWF.GB(value);

				_stream.Write(bytes, 0, bytes.Length);

				return this;
			}

			public CNE CB(float value)
			{
				_stream.Write(TWF.GB(value), 0, 4);

				return this;
			}

			public CNE CB(long value)
			{
				// BitConverter uses the machine's byte order.
				_stream.Write(BitConverter.GetBytes(value), 0, 8);

				return this;
			}

			public CNE CB(IG value)
			{
				_stream.Write(TWF.GB(value.BB), 0, 4);
				_stream.Write(TWF.GB(value.CB), 0, 4);

				return this;
			}

			public CNE CB(short value)
			{
				_stream.Write(TWF.GB(value), 0, 2);

				return this;
			}

			public CNE CB(string value)
			{
				byte[] bytes = VWF.FB(value);

				int length = bytes.Length;

				// The cast happens before the range check, but the check throws before anything is
				// written, so a truncated length is never emitted.
				ushort lengthForBytes = (ushort) length;

				if (length > ushort.MaxValue)
				{
					throw new InvalidDataException(VWF.CB("You can't serialise a string greater than {0} bytes long.", ushort.MaxValue));
				}

				// Two-byte length prefix, then the raw bytes; a 3-byte string writes 5 bytes.
				_stream.Write(TWF.GB(lengthForBytes), 0, 2);
				_stream.Write(bytes, 0, length);

				return this;
			}

			public CNE CB(ushort value)
			{
				byte[] bytes = TWF.GB(value);

				_stream.Write(bytes, 0, bytes.Length);

				return this;
			}

			public CNE CB(ushort? value, ushort fallback)
			{
				// A null value writes the fallback instead, so the output is always two bytes.
				byte[] bytes = TWF.GB(value ?? fallback);

				_stream.Write(bytes, 0, bytes.Length);

				return this;
			}

			public CNE CB(Vector3 value)
			{
				_stream.Write(TWF.GB(value.x), 0, 4);
				_stream.Write(TWF.GB(value.y), 0, 4);
				_stream.Write(TWF.GB(value.z), 0, 4);

				return this;
			}

			public CNE CB(Vector3 value, byte decimals)
			{
				double scale = TWF.JB(10, decimals);

				// Each component is multiplied by scale and the cast truncates toward zero into a
				// two-byte short, so the vector takes 6 bytes instead of 12.
				_stream.Write(TWF.GB((short) (value.x * scale)), 0, 2);
				_stream.Write(TWF.GB((short) (value.y * scale)), 0, 2);
				_stream.Write(TWF.GB((short) (value.z * scale)), 0, 2);

				return this;
			}

			public byte[] DB()
			{
				// The bit byte is flushed here, so it is always the last byte of the output.
				FlushBitField();

				return _stream.ToArray();
			}

			private void FlushBitField()
			{
				if (_bitField == null)
				{
					return;
				}

				byte bits = _bitField.ToByte();

				// Cleared so that a second DB call does not append the same bits again.
				_bitField = null;

				_stream.WriteByte(bits);
			}

			private sealed class BitField
			{
				private byte _value;
				private int _count;

				public byte ToByte() { return _value; }

				/// <summary>
				/// The nth bool sets bit n, least significant first; true, false, true gives 1 | 4
				/// = 5.
				/// </summary>
				public void Add(bool value)
				{
					if (_count == 8)
					{
						throw new InvalidOperationException("BitField serialisation currently only supports one byte of data.");
					}

					if (value)
					{
						if (_count == 0)
						{
							_value = 1;
						}
						else
						{
							_value |= (byte) (1 << _count);
						}
					}

					_count++;
				}
			}
		}
	}
}
