/*
 * Draws three labelled rows for a match (arena, session coach and session details) onto a
 * caller-supplied parent with a caller-supplied material. The values come from the FOC given to
 * the constructor. Each private helper makes two calls: one named after the row, placed at x 222,
 * and one named with a "Value" suffix, placed further right.
 */
using UnityEngine;
namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class BQC : JPC
	{
		/// <summary>
		/// Set once in the constructor and never replaced; BB reads its EB, GB and HB values each
		/// time it runs.
		/// </summary>
		private readonly FOC details;

		public BQC(FOC match)
		{
			this.details = match;
		}

		private static void DrawArena(QD parent, Material material, string value)
		{
			// The label and value calls share the parent and the 3f argument; the value sits at x
			// 432 against the label's 222, with y 234 against 238.
			YL.RQ(material, HR.AB, Dalvitro.Unity.TTT.Runtime.BM.FB, "Arena", new QG?(UG.CB(new UG(222f, 238f))), null, 3f, parent, 1f, YM.Center, 1f);
			VD.LR("ArenaValue", value, XQ.AO.MC, null, parent, new QG?(UG.CB(new UG(432f, 234f))), 3f, null, TextAnchor.UpperLeft, TextAlignment.Left, 10f, 1f, null, default(CCText.BoundingMode));
		}

		private static void DrawSessionCoach(QD parent, Material material, string value)
		{
			YL.RQ(material, HR.QB, Dalvitro.Unity.TTT.Runtime.BM.FB, "SessionCoach", new QG?(UG.CB(new UG(222f, 184f))), null, 3f, parent, 1f, YM.Center, 1f);
			// The coach value uses XQ.AO.RC where the other two rows use MC, and it sits at x 478
			// rather than 432.
			VD.LR("SessionCoachValue", value, XQ.AO.RC, null, parent, new QG?(UG.CB(new UG(478f, 184f))), 3f, null, TextAnchor.UpperLeft, TextAlignment.Left, 10f, 1f, null, default(CCText.BoundingMode));
		}

		private static void DrawSessionDetails(QD parent, Material material, string value)
		{
			YL.RQ(material, HR.RB, Dalvitro.Unity.TTT.Runtime.BM.FB, "SessionDetails", new QG?(UG.CB(new UG(222f, 264f))), null, 3f, parent, 1f, YM.Center, 1f);
			// Only this row passes 13.7f and 0.8f where the others pass 10f and 1f.
			VD.LR("SessionDetailsValue", value, XQ.AO.MC, null, parent, new QG?(UG.CB(new UG(432f, 264f))), 3f, null, TextAnchor.UpperLeft, TextAlignment.Left, 13.7f, 0.8f, null, default(CCText.BoundingMode));
		}

		public void BB(QD a, Material b)
		{
			// Each call adds to the same parent a, in arena, coach, details order.
			BQC.DrawArena(a, b, this.details.EB);
			BQC.DrawSessionCoach(a, b, this.details.GB);
			BQC.DrawSessionDetails(a, b, this.details.HB);
		}
	}
}
