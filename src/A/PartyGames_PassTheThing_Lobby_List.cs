/*
 * Builds lobby slot data and title elements. NPE holds one slot's text, style, position and XW,
 * plus a GB function that picks a VYB style. KPE makes four NPEs from a KT and reports the XW of
 * the KT's LB entry. HPE, FPE, EPE and DPE are each made through a static HB and write text under
 * a parent in GB. HPE writes a "left - right" score, FPE writes two lines, and EPE and DPE each
 * write one title.
 */
using System;
using Dalvitro.Unity.TTT.Runtime;

namespace A
{
	public sealed class NPE
	{
		public Func<VYB> GB { get; private set; }

		public QG HB { get; private set; }

		public XW IB { get; private set; }

		public GEF JB { get; private set; }

		public UG KB { get; private set; }

		public YH LB { get; private set; }

		public NPE(KT.JT entry, GEF text, YH style, UG position)
		{
			JB = text;
			LB = style;
			KB = position;
			IB = entry.DB;
			// Only the number of parts is read later. A text with no '|' gives Length 1.
			string[] parts = JB.LB.Split('|');
			// The lambda captures entry, so entry.CB is read each time GB runs, not at
			// construction. For example, "A|B" with CB false gives YC, and "A" with CB true gives
			// ED.
			GB = () =>
			{
				if (parts.Length <= 1)
				{
					if (entry.CB)
					{
						return XQ.AO.WN.ED;
					}
					return XQ.AO.WN.DD;
				}
				if (entry.CB)
				{
					return XQ.AO.WN.CD;
				}
				return XQ.AO.WN.YC;
			};
			HB = UG.CB(new UG(0f, 120f));
		}
	}
	public sealed class KPE
	{
		private readonly KT layout;

		public NPE FB { get; private set; }

		public XW? GB
		{
			get
			{
				KT.JT entry = layout.LB;
				// layout.LB is read on every get, and a null entry gives a null XW?.
				if (entry != null)
				{
					return entry.DB;
				}
				return null;
			}
		}

		public NPE HB { get; private set; }

		public NPE IB { get; private set; }

		public NPE JB { get; private set; }

		public KPE(KT source, MCF texts)
		{
			layout = source;
			// The four slots form a 2 by 2 grid, with x at 420 or 640 and y at 40 or 220. Each
			// slot gets its own KT entry, text and FR style.
			HB = new NPE(source.MB, texts.BB, FR.FB, new UG(420f, 40f));
			IB = new NPE(source.NB, texts.DB, FR.GB, new UG(420f, 220f));
			JB = new NPE(source.OB, texts.CB, FR.HB, new UG(640f, 40f));
			FB = new NPE(source.JB, texts.EB, FR.EB, new UG(640f, 220f));
		}
	}
	public sealed class HPE : CY, System.IDisposable
	{
		private readonly byte leftValue;

		private readonly byte rightValue;

		private HPE(byte mode, HX first, HX second)
		{
			// Mode 1 reads HB from each QB, and every other mode value reads FB.
			if (mode == 1)
			{
				leftValue = first.QB.HB;
				rightValue = second.QB.HB;
				return;
			}
			leftValue = first.QB.FB;
			rightValue = second.QB.FB;
		}

		public static HPE HB(byte mode, HX first, HX second)
		{
			return new HPE(mode, first, second);
		}

		public void GB(QD parent)
		{
			QD target = parent;
			string format = "{0} - {1}";
			object[] values = new object[2] { leftValue, rightValue };
			// For example, a left value of 3 and a right value of 1 give "3 - 1".
			string score = JK.BB(format, values);
			VYB style = XQ.AO.WN.QC(100);
			YM? anchor = YM.MiddleCenter;
			FDF.IB(target, score, 2f, UG.CB(new UG(192f, 70f)), style, anchor, "FancyTitle");
		}

		public void Dispose()
		{
		}
	}
	public sealed class FPE : CY, System.IDisposable
	{
		private readonly EZE texts;

		private FPE(EZE titleTexts)
		{
			texts = titleTexts;
		}

		public static FPE HB(EZE titleTexts)
		{
			return new FPE(titleTexts);
		}

		public void GB(QD parent)
		{
			string text = texts.AB.LB;
			char[] separator = new char[1] { '\n' };
			string[] lines = text.Split(separator);
			QD firstTarget = parent;
			string firstLine = lines[0];
			VYB style = XQ.AO.WN.BD;
			YM? anchor = YM.MiddleCenter;
			FDF.IB(firstTarget, firstLine, 2f, UG.CB(new UG(196f, 47f)), style, anchor, "FancyTitle");
			QD secondTarget = parent;
			string secondLine = lines[1];
			style = XQ.AO.WN.BD;
			anchor = YM.MiddleCenter;
			FDF.IB(secondTarget, secondLine, 2f, UG.CB(new UG(196f, 93f)), style, anchor, "FancyTitle");
		}

		public void Dispose()
		{
		}
	}
	public sealed class EPE : CY, System.IDisposable
	{
		private readonly EZE texts;

		private EPE(EZE titleTexts)
		{
			texts = titleTexts;
		}

		public static EPE HB(EZE titleTexts)
		{
			return new EPE(titleTexts);
		}

		public void GB(QD parent)
		{
			QD target = parent;
			string title = texts.CB.LB;
			// Same layout as GPE and DPE; only the CB text and the QC argument 70 differ.
			VYB style = XQ.AO.WN.QC(70);
			YM? anchor = YM.MiddleCenter;
			FDF.IB(target, title, 2f, UG.CB(new UG(192f, 70f)), style, anchor, "FancyTitle");
		}

		public void Dispose()
		{
		}
	}
	public sealed class DPE : CY, System.IDisposable
	{
		private readonly EZE texts;

		private DPE(EZE titleTexts)
		{
			texts = titleTexts;
		}

		public static DPE HB(EZE titleTexts)
		{
			return new DPE(titleTexts);
		}

		public void GB(QD parent)
		{
			QD target = parent;
			string title = texts.BB.LB;
			// Same layout as GPE and EPE, this time with the BB text and QC(90).
			VYB style = XQ.AO.WN.QC(90);
			YM? anchor = YM.MiddleCenter;
			FDF.IB(target, title, 2f, UG.CB(new UG(192f, 70f)), style, anchor, "FancyTitle");
		}

		public void Dispose()
		{
		}
	}
}
