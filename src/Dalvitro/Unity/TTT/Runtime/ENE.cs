/*
 * Message holding one state byte: TD serialises it as that single byte, the byte[] constructor
 * reads it back from index 0, and RD reports 8.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class ENE : ZEE
	{
		public ENE(byte state)
		{
			UG = state;
		}

		public ENE(byte[] data)
		{
			UG = data[0];
		}

		public byte UG { get; private set; }

		public override byte RD
		{
			get { return 8; }
		}

		protected override byte[] TD()
		{
			return new[] {UG};
		}

		public override string ToString()
		{
			return XJ.BB("GuestPlayerStateMessage:\r\n    State: {0}", new object[] {UG});
		}
	}
}
