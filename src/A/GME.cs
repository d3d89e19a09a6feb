/*
 * Message with id 0 and an empty payload. EME.CB also returns it for unknown ids.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace A
{
	public sealed class GME : JEE
	{
		public GME()
		{
		}

		protected override byte[] TD()
		{
			return new byte[0];
		}

		public override byte RD
		{
			get
			{
				return 0;
			}
		}
	}
}
