/*
 * Message with id 2 and an empty payload. FME has no case for id 2, so it is never passed to a
 * handler.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace A
{
	public sealed class YLE : JEE
	{
		public override byte RD
		{
			get
			{
				return 2;
			}
		}

		public YLE()
		{
		}

		public override string ToString()
		{
			return "HeartbeatMessage";
		}

		protected override byte[] TD()
		{
			return new byte[0];
		}
	}
}
