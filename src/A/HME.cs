/*
 * Message with id 13 that has no payload fields and whose GE is 3000.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace A
{
	public sealed class HME : KEE, RKE
	{
		public HME()
		{
		}

		public override byte RD
		{
			get
			{
				return 13;
			}
		}

		protected override int? GE
		{
			get
			{
				return 3000;
			}
		}
	}
}
