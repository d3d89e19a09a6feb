/*
 * Draws four labelled rows for a challenge (arena, entry stake, challenger and challenge) onto a
 * caller-supplied parent with a caller-supplied material, taking the values from the BOC given to
 * the constructor. Each helper makes a label call at x 222 and a "Value" call further right,
 * mostly at x 410.
 */
using UnityEngine;
namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class ZPC : JPC
	{
		/// <summary>
		/// Set once in the constructor; BB reads EB, HB, GB and FB from it each time it runs.
		/// </summary>
		private readonly Dalvitro.Unity.TTT.Runtime.BOC details;

		public ZPC(Dalvitro.Unity.TTT.Runtime.BOC challenge)
		{
			this.details = challenge;
		}

		private static void DrawArena(QD parent, Material material, string value)
		{
			YL.RQ(material, HR.AB, Dalvitro.Unity.TTT.Runtime.BM.FB, "Arena", new QG?(UG.CB(new UG(222f, 238f))), null, 3f, parent, 1f, YM.Center, 1f);
			// The value y of 234 is 4 below the label's 238; the entry stake row uses the same y
			// (266) for both.
			VD.LR("ArenaValue", value, XQ.AO.MC, null, parent, new QG?(UG.CB(new UG(410f, 234f))), 3f, null, TextAnchor.UpperLeft, TextAlignment.Left, 10f, 1f, null, default(CCText.BoundingMode));
		}

		private static void DrawChallenge(QD parent, Material material, string value)
		{
			YL.RQ(material, HR.CB, Dalvitro.Unity.TTT.Runtime.BM.FB, "Challenge", new QG?(UG.CB(new UG(222f, 296f))), null, 3f, parent, 1f, YM.Center, 1f);
			// Here the value y 298 is 2 above the label's 296.
			VD.LR("ChallengeValue", value, XQ.AO.MC, null, parent, new QG?(UG.CB(new UG(410f, 298f))), 3f, null, TextAnchor.UpperLeft, TextAlignment.Left, 10f, 1f, null, default(CCText.BoundingMode));
		}

		private static void DrawChallenger(QD parent, Material material, string value)
		{
			YL.RQ(material, HR.DB, Dalvitro.Unity.TTT.Runtime.BM.FB, "Challenger", new QG?(UG.CB(new UG(222f, 186f))), null, 3f, parent, 1f, YM.Center, 1f);
			// Only the challenger value uses XQ.AO.RC and x 430; the other values use MC and 410.
			VD.LR("ChallengerValue", value, XQ.AO.RC, null, parent, new QG?(UG.CB(new UG(430f, 184f))), 3f, null, TextAnchor.UpperLeft, TextAlignment.Left, 10f, 1f, null, default(CCText.BoundingMode));
		}

		private static void DrawEntryStake(QD parent, Material material, string value)
		{
			YL.RQ(material, HR.GB, Dalvitro.Unity.TTT.Runtime.BM.FB, "EntryStake", new QG?(UG.CB(new UG(222f, 266f))), null, 3f, parent, 1f, YM.Center, 1f);
			VD.LR("EntryStakeValue", value, XQ.AO.MC, null, parent, new QG?(UG.CB(new UG(410f, 266f))), 3f, null, TextAnchor.UpperLeft, TextAlignment.Left, 10f, 1f, null, default(CCText.BoundingMode));
		}

		public void BB(QD a, Material b)
		{
			// The call order (arena, stake, challenger, challenge) does not follow the label y
			// values 238, 266, 186 and 296.
			ZPC.DrawArena(a, b, this.details.EB);
			ZPC.DrawEntryStake(a, b, this.details.HB);
			ZPC.DrawChallenger(a, b, this.details.GB);
			ZPC.DrawChallenge(a, b, this.details.FB);
		}
	}
}
