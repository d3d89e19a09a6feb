/*
 * Derives picture and outline settings from a VYB source. The private constructor maps source.FC
 * through the XYB thresholds to one of three groups. Each group sets AC to its source delegate and
 * sets ZB, and sometimes YB, per number. The public constructor then picks XB and WB from the
 * source's runtime type. Properties that no branch assigns keep their defaults.
 */
using System;
using Lanrimex.Unity.Core.Runtime;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class HUB
	{
		public YH WB
		{
			get;
			private set;
		}

		public Func<NN> XB
		{
			get;
			private set;
		}

		public QG YB
		{
			get;
			private set;
		}

		public YH ZB
		{
			get;
			private set;
		}

		public Func<NN> AC
		{
			get;
			private set;
		}

		/// <summary>
		/// The type checks run in order and the first match wins. A source that is none of LZB,
		/// HZB, IZB or JZB leaves XB and WB unset. For a JZB, HD equal to KZB.CB selects the
		/// variant outline, and any other HD selects the plain one.
		/// </summary>
		public HUB(VYB source) : this(source.FC)
		{
			if (source is LZB)
			{
				SetThirdOutline();
				return;
			}

			if (source is HZB)
			{
				SetFirstOutline();
				return;
			}

			if (source is IZB)
			{
				SetSecondOutline();
				return;
			}

			if (source is JZB)
			{
				if (((JZB) source).HD == KZB.CB)
				{
					SetVariantOutline();
					return;
				}
				SetPlainOutline();
			}
		}

		private HUB(Int32 targetNumber)
		{
			// A number above XYB.DB matches no group, so AC, ZB and YB are all left unset.
			if (targetNumber <= XYB.BB)
			{
				ApplyFirstGroup(targetNumber);
			}
			else
			{
				if (targetNumber <= XYB.CB)
				{
					ApplySecondGroup(targetNumber);
				}
				else
				{
					if (targetNumber <= XYB.DB)
					{
						ApplyThirdGroup(targetNumber);
					}
				}
			}
		}

		private void ApplyFirstGroup(Int32 targetNumber)
		{
			// AC is set before the switch, so a number with no case still gets the group source.
			// Cases 1 and 8 replace it. YB is assigned only in cases 3 and 5; for example, 3 gives
			// ZB = RR.FB and YB from UG(1, -1).
			AC = FirstGroupSource;
			Int32 num = targetNumber;
			switch (num)
			{
				case 0:
					ZB = RR.AB;
					break;
				case 1:
					ZB = HR.EB;
					AC = FirstGroupOpeningSource;
					break;
				case 2:
					ZB = RR.CB;
					break;
				case 3:
					ZB = RR.FB;
					YB = UG.CB(new UG(1f, -1f));
					break;
				case 4:
					ZB = RR.EB;
					break;
				case 5:
					ZB = RR.DB;
					YB = UG.CB(new UG(0f, -1f));
					break;
				case 6:
					ZB = RR.GB;
					break;
				case 7:
					ZB = RR.HB;
					break;
				case 8:
					ZB = HR.FB;
					AC = FirstGroupClosingSource;
					break;
			}
		}

		private void ApplySecondGroup(Int32 targetNumber)
		{
			// This follows the first group's pattern for cases 9–17. For example, 12 sets ZB =
			// TR.DB and YB from UG(0, -2), while 10 and 17 replace AC.
			AC = SecondGroupSource;
			Int32 num = targetNumber;
			switch (num)
			{
				case 9:
					ZB = TR.AB;
					break;
				case 10:
					ZB = HR.OB;
					AC = SecondGroupOpeningSource;
					break;
				case 11:
					ZB = TR.CB;
					YB = UG.CB(new UG(0f, -1f));
					break;
				case 12:
					ZB = TR.DB;
					YB = UG.CB(new UG(0f, -2f));
					break;
				case 13:
					ZB = TR.EB;
					break;
				case 14:
					ZB = TR.FB;
					YB = UG.CB(new UG(-1f, -1f));
					break;
				case 15:
					ZB = TR.GB;
					break;
				case 16:
					ZB = TR.HB;
					break;
				case 17:
					ZB = HR.NB;
					AC = SecondGroupClosingSource;
					break;
			}
		}

		private void ApplyThirdGroup(Int32 targetNumber)
		{
			// Cases 18–26 follow the same pattern. Here 19 and 26 replace AC, and 20, 21, 23 and
			// 25 set YB.
			AC = ThirdGroupSource;
			Int32 num = targetNumber;
			switch (num)
			{
				case 18:
					ZB = SR.EB;
					break;
				case 19:
					ZB = HR.LB;
					AC = ThirdGroupOpeningSource;
					break;
				case 20:
					ZB = SR.HB;
					YB = UG.CB(new UG(0f, -1f));
					break;
				case 21:
					ZB = SR.FB;
					YB = UG.CB(new UG(1f, -1f));
					break;
				case 22:
					ZB = SR.AB;
					break;
				case 23:
					ZB = SR.DB;
					YB = UG.CB(new UG(0f, -1f));
					break;
				case 24:
					ZB = SR.GB;
					break;
				case 25:
					ZB = SR.CB;
					YB = UG.CB(new UG(0f, -1f));
					break;
				case 26:
					ZB = HR.KB;
					AC = ThirdGroupClosingSource;
					break;
			}
		}

		/// <summary>
		/// Each outline setter pairs an XB delegate with a WB value. The plain and variant setters
		/// differ only in the delegate, since both use HR.IB.
		/// </summary>
		private void SetPlainOutline()
		{
			XB = PlainOutlineSource;
			WB = HR.IB;
		}

		private void SetVariantOutline()
		{
			XB = VariantOutlineSource;
			WB = HR.IB;
		}

		private void SetFirstOutline()
		{
			XB = FirstOutlineSource;
			WB = QR.BB;
		}

		private void SetSecondOutline()
		{
			XB = SecondOutlineSource;
			WB = QR.CB;
		}

		private void SetThirdOutline()
		{
			XB = ThirdOutlineSource;
			WB = QR.DB;
		}

		/// <summary>
		/// These stay methods behind Func properties, so XQ.WQ is read only when GUB invokes XB or
		/// AC, not when HUB is built.
		/// </summary>
		private static NN FirstGroupSource() => XQ.WQ.SP.EG;
        private static NN FirstGroupOpeningSource() => XQ.WQ.QP.CD;
        private static NN FirstGroupClosingSource() => XQ.WQ.QP.CD;
        private static NN SecondGroupSource() => XQ.WQ.SP.GG;
        private static NN SecondGroupOpeningSource() => XQ.WQ.QP.CD;
        private static NN SecondGroupClosingSource() => XQ.WQ.QP.CD;
        private static NN ThirdGroupSource() => XQ.WQ.SP.FG;
        private static NN ThirdGroupOpeningSource() => XQ.WQ.QP.CD;
        private static NN ThirdGroupClosingSource() => XQ.WQ.QP.CD;
        private static NN PlainOutlineSource() => XQ.WQ.QP.CD;
        private static NN VariantOutlineSource() => XQ.WQ.QP.CD;
        private static NN FirstOutlineSource() => XQ.WQ.SP.DG;
        private static NN SecondOutlineSource() => XQ.WQ.SP.DG;
        private static NN ThirdOutlineSource() => XQ.WQ.SP.DG;
    }
}
