/*
 * A WOE state that, once entered, waits on AB.RB and then moves to a new GTE.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace A
{
	public sealed class XRE : WOE
	{
		public XRE(ZSE owner) : base(owner)
		{
		}

		public override void OB()
		{
			// YB is handed to CJ and runs only when AB.RB invokes it.
			AB.RB.CJ(YB);
		}

		private void YB()
		{
			TB(new GTE(AB));
		}
	}
}
