/*
 * Wraps 32 skin table entries as MAF skins and pages them in a grid of LB columns by NB rows (6 by
 * 4, 24 per page), tracking the current page for the arrow and pagination text.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace A
{
	public sealed class KWE
	{
		private readonly double pageCount;
		private int page;

		public
			KWE(QAB skinTable, ushort selectedSkinId, string templateText, int templateOrder, RCF assets)
		{
			// Must be set before the AddSkin loop, which passes QB to each MAF.
			QB = assets;
			KB = new System.Collections.Generic.List<MAF>();
			for (ushort id = 0; id < 32; id++) AddSkin(skinTable[id]);
			JB = templateOrder;
			MB = templateText;
			var selected = skinTable[selectedSkinId];
			LB = 6;
			NB = 4;
			var skinCount = KB.Count;
			page = 1;
			// 32 skins over 24 per page gives ceil(1.33) = 2 pages.
			pageCount = System.Math.Ceiling((double) ((float) skinCount / (float) (LB * NB)));
			OB = new MAF(selected.IB, selected, QB);
			BuildPageIds();
		}

		public int JB { get; private set; }

		public System.Collections.Generic.List<MAF> KB { get; private set; }

		public int LB { get; private set; }

		public string MB { get; private set; }

		public int NB { get; private set; }

		public MAF OB { get; private set; }

		public System.Collections.Generic.IList<ushort> PB()
		{
			return BuildPageIds();
		}

		public RCF QB { get; private set; }

		public YH RB()
		{
			return page < pageCount ? ONE.JB : ONE.DB;
		}

		public string SB()
		{
			return JK.BB("{0}/{1}", new object[] { page, pageCount });
		}

		public void TB()
		{
			// With two pages this toggles between 1 and 2.
			if (page < pageCount) page++;
			else page--;
		}

		private void AddSkin(PAB entry)
		{
			var skin = new MAF(entry.IB, entry, QB);
			KB.Add(skin);
		}

		private System.Collections.Generic.List<ushort> BuildPageIds()
		{
			// Ids run in page order from (page - 1) * 24, so page 2 gives 24 to 47; the loop
			// nesting does not change that order.
			var next = (page - 1) * (LB * NB);
			var ids = new System.Collections.Generic.List<ushort>();
			for (var row = 0; row < NB; row++)
			{
				for (var column = 0; column < LB; column++)
				{
					ids.Add((ushort) next++);
				}
			}
			return ids;
		}
	}
}
