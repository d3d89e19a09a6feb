/*
 * Fills three rows: score, best and balls hit, each value formatted through JK.BB with JK.IB's
 * result for that count. PB compares score with best, counting a missing best as 0. PB chooses the
 * row captions and the UB offset, which is 20 for a new best and -26 otherwise.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class NHC : MEC
	{
		public NHC(int score, int? best, int ballsHit, int[] entries, BAD selector, bool enabled) : base(entries, selector, enabled)
		{
			UB = 20f;
			// Equal scores do not count: a score of 50 with a best of 50 gives false, and a score
			// of 1 with no best gives true.
			PB = score > (best ?? default(int));
			VB = MHC.DB(3);
			if (PB)
			{
				VB[0].FB = "New Personal Best:";
				VB[1].FB = "Previous Record:";
			}
			else
			{
				VB[0].FB = "This Game:";
				VB[1].FB = "Personal Best:";
				UB = -26f;
			}
			VB[0].GB = JK.BB("{0} {1}", score, JK.IB("skittle", score));
			// When there is no best, the value is "-" instead of a number.
			VB[1].GB = best != null ? JK.BB("{0} {1}", best, JK.IB("skittle", best ?? default(int))) : "-";
			VB[2].FB = "Balls Hit:";
			VB[2].GB = JK.BB("{0} {1}", ballsHit, JK.IB("ball", ballsHit));
		}
	}
}
