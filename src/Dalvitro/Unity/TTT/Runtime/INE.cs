/*
 * Payload with type byte 1 and an empty body.
 */
using Dalvitro.Unity.TTT.Multiplayer;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class INE : AAB, XZ
	{
		public byte UB
		{
			get { return (byte) 1; }
		}

		public byte[] TB()
		{
			return new byte[0];
		}
	}
}
