/*
 * Builds a three-row results summary. PB is set when the score beats the personal best, and a
 * missing best counts as 0. UB is 20 for a new best and -26 otherwise.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class NEC : MEC
	{
		public NEC(int score, int? personalBest, int bestQuick, int[] scoreAchievements,
			BAD metrics, bool forAutomatedTest)
			: base(scoreAchievements, metrics, forAutomatedTest)
		{
			UB = 20f;
			PB = score > (personalBest ?? 0);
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

			VB[0].GB = JK.BB("{0:N0} {1}", new object[] { score, JK.IB("house", score, null) });
			// With no stored best the row shows a dash.
			VB[1].GB = personalBest == null ? "-"
				: JK.BB("{0:N0} {1}", new object[] { personalBest, JK.IB("house", personalBest.Value, null) });
			VB[2].FB = "Back-to-back:";
			VB[2].GB = JK.BB("{0:N0} {1}", new object[] { bestQuick, JK.IB("house", bestQuick, null) });
		}
	}
}
