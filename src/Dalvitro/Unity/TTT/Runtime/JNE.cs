/*
 * Payload with type byte 2 whose body is one byte, given directly or read from a DME reader.
 */
using Dalvitro.Unity.TTT.Multiplayer;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class JNQ : AAB, XZ
	{
		private readonly byte _value;

		public JNQ(byte value)
		{
			_value = value;
		}

		public JNQ(DME reader)
		{
			_value = reader.EB();
		}

		public byte UB
		{
			get { return (byte) 2; }
		}

		public byte[] TB()
		{
			return new[] {_value};
		}
	}
}
