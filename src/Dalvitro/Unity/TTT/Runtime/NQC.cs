/*
 * FB reads a count that nothing here changes; GB returns this without keeping its callbacks; HB,
 * IB and JB have empty bodies.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class NQC : KQC
	{

		private int count;

		public int FB
		{
			get
			{
				return this.count;
			}
			private set
			{
				this.count = value;
			}
		}

		public KQC GB(Action<int> callback1, Action<int> callback2, Action<int> callback3)
		{
			return this;
		}

		public void HB()
		{
		}

		public void IB()
		{
		}

		public void JB()
		{
		}
	}
}
