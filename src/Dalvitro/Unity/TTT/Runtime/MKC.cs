/*
 * Fills a three-row results summary: this game's score, the previous best or a dash when there is
 * none, and the longest rally.
 */
using Dalvitro.Unity.TTT.DTO;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class MKC : MEC
	{
		public MKC(int personalBest, int? previousPersonalBest, int longestRally, int[] units, BAD typo, bool b)
		: base(units, typo, b)
		{
			UB = 20f;
			// A missing previous best counts as 0, so any positive score is a new best. UB stays
			// 20 in that case and becomes -26 otherwise.
			PB = personalBest > (previousPersonalBest ?? 0);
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
			VB[0].GB = JK.BB("{0} {1}", personalBest, JK.IB("return", personalBest, null));
			string text;
			if (previousPersonalBest.HasValue)
			{
				text = JK.BB("{0} {1}", previousPersonalBest, JK.IB("return", previousPersonalBest.Value, null));
			}
			else
			{
				text = "-";
			}
			VB[1].GB = text;
			VB[2].FB = "Longest Rally:";
			VB[2].GB = JK.BB("{0} {1}", longestRally, JK.IB("return", longestRally, null));
		}
	}
}
