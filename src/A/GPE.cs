/*
 * A titled element made through HB: GB places the MB text under the given parent, centred at (192,
 * 70) with the style from QC(40), and Dispose has nothing to do.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace A
{
	public sealed class GPE : CY, System.IDisposable
	{
		private readonly EZE texts;

		private GPE(EZE titleTexts)
		{
			texts = titleTexts;
		}

		public static GPE HB(EZE titleTexts)
		{
			return new GPE(titleTexts);
		}

		public void GB(QD parent)
		{
			QD target = parent;
			string title = texts.MB.LB;
			VYB style = XQ.AO.WN.QC(40);
			YM? anchor = YM.MiddleCenter;
			FDF.IB(target, title, 2f, UG.CB(new UG(192f, 70f)), style, anchor, "FancyTitle");
		}

		public void Dispose()
		{
		}
	}
}
