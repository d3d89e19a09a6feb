/*
 * For items with a nonzero QB, this calls IB.JC, copies the item's LB into the target's NB, then
 * calls IB.MC.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace A
{
	public sealed class JOE : EOE
	{
		private readonly HX target;

		public JOE(HX targetView, System.Action onDone)
			: base(onDone)
		{
			target = targetView;
		}

		public override void HB(MAF item)
		{
			if (item.QB != 0)
			{
				IB.JC();
				target.NB = item.LB;
				IB.MC(item);
			}
		}
	}
}
