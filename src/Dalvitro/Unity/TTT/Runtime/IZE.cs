/*
 * Builds the data for a score bubble in one of two presets: large, at 80,120 with text size 12 and
 * the icon flag off, or small, at 12,54 with text size 14 and the icon flag on. Each public
 * factory starts from one preset and fills YB with HZE snapshots of the skins that skins.DC
 * returns. It then sets AC, and in the matched variants UB, by passing a text template and
 * arguments to XJ.BB. PB and RB find the first skin whose TB is set, turn its position in the skin
 * list into a text through SelectMatchText, and add an extra text when that position is 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class IZE
	{
		public bool TB { get; private set; }

		public string UB { get; private set; }

		public string VB { get; set; }

		public string WB { get; set; }

		public int XB { get; private set; }

		public HZE[] YB { get; private set; }

		public int ZB { get; private set; }

		public string AC { get; private set; }

		public int BC { get; private set; }

		public NDB CC { get; private set; }

		/// <summary>
		/// Private, so instances come only from the factories. CreateLarge or CreateSmall picks the
		/// preset values, and YB, AC and UB are filled in afterwards.
		/// </summary>
		private IZE(
			int bubbleX,
			int bubbleY,
			int contentTextSize,
			bool showMasterPerfectPressIcon,
			NDB bubbleDock)
		{
			IZE self = this;
			self.XB = bubbleX;
			self.ZB = bubbleY;
			self.BC = contentTextSize;
			self.TB = showMasterPerfectPressIcon;
			self.CC = bubbleDock;
		} // end of ctor()

		/// <summary>
		/// Large preset with every skin (matchedOnly false). AC comes from template CB with the
		/// score and opponent name; UB stays unset.
		/// </summary>
		public static IZE OB
			(
			YLB skins,
			string opponentName,
			int score,
			NDB bubbleDock,
			WDF bubbleText)
		{
			IZE result = CreateLarge(skins, bubbleDock, false);

			result.AC = XJ.BB(bubbleText.CB.IB, new object[] { score, opponentName });

			return (result);
		}

		public static IZE PB
			(
			YLB skins,
			NDB bubbleDock,
			WDF bubbleText,
			SDF matchStrings)
		{
			// Passing true makes DC apply its matched-only filter, while the index lookup below
			// still uses the full EC list.
			IZE result = CreateLarge(skins, bubbleDock, true);
			List<RSC> skinList = skins.EC().ToList();

			RSC matched = skinList.FirstOrDefault(skin => skin.TB);

			// If no skin has TB set, the result keeps its YB, but UB and AC stay null.
			if(null == matched) return (result);

			// The index is a position in the EC list, not in YB. For example, a matched skin third
			// in the list gives index 2, which selects strings.EC.
			int index = skinList.IndexOf(matched);
			string text = SelectMatchText
				(index,
				matchStrings);

			// UB gets the matched skin's OB, the selected text and the total number of skins in
			// EC.
			result.UB = XJ.BB
				(
				bubbleText.GB.IB,
				new object[] { matched.OB, text, skinList.Count }
				);

			result.AC = XJ.BB(bubbleText.BB.IB, new object[] { text });

			// Only a match at position 0 gets DB.IB appended after AC. RB instead puts HB.IB in
			// front.
			if (index == 0)
			{
				result.AC = string.Concat(result.AC, bubbleText.DB.IB);
			} // end of if (index)

			return (result);
		} // end of PB()

		/// <summary>
		/// Small preset with every skin. A score of exactly 5 uses template KB with only the
		/// opponent name; any other score uses JB with both score and name.
		/// </summary>
		public static IZE QB
			(
			YLB skins,
			string opponentName,
			int score,
			NDB bubbleDock,
			WDF bubbleText)
		{
			IZE result = CreateSmall(skins, bubbleDock, false);
			string text;

			if (score != 5)
			{
				text = XJ.BB(bubbleText.JB.IB, new object[] { score, opponentName });
			}
			else
			{
				text = XJ.BB(bubbleText.KB.IB, new object[] { opponentName });
			} // end of if (score)

			result.AC = text;

			return (result);
		}

		public static IZE RB
			(
			YLB skins,
			string opponentName,
			NDB bubbleDock,
			WDF bubbleText,
			SDF matchStrings)
		{
			IZE result = CreateSmall(skins, bubbleDock, true);
			List<RSC> skinList = skins.EC().ToList();

			RSC matched = skinList.FirstOrDefault(skin => skin.TB);

			if(null == matched) return (result);

			int index = skinList.IndexOf(matched);
			string text = SelectMatchText(index, matchStrings);

			result.UB = XJ.BB
				(
				bubbleText.GB.IB,
				new object[] { matched.OB, text, skinList.Count }
				);

			result.AC = XJ.BB(bubbleText.IB.IB, new object[] { text, opponentName });

			if (index == 0)
			{
				// Prepended here, whereas PB appends its extra text for index 0.
				result.AC = string.Concat(bubbleText.HB.IB, result.AC);
			} // end of if (index)

			return (result);
		} // end of RB()

		private static IZE CreateLarge
			(
			YLB skins, 
			NDB bubbleDock, 
			bool matchedOnly = false)
		{
			IZE result = new IZE
				(
				bubbleX: 80,
				bubbleY: 120,
				contentTextSize: 12,
				showMasterPerfectPressIcon: false,
				bubbleDock: bubbleDock
				);

			// YB is built once here. HZE copies the values it needs from each skin into its own
			// properties.
			result.YB = skins.DC(matchedOnly)
				.Select(skin => new HZE(skin))
				.ToArray();

			return (result);
		}

		private static IZE CreateSmall
			(
			YLB skins,
			NDB bubbleDock,
			bool matchedOnly = false)
		{
			IZE result = new IZE
				(
				bubbleX: 12,
				bubbleY: 54,
				contentTextSize: 14,
				showMasterPerfectPressIcon: true,
				bubbleDock: bubbleDock
				);

			result.YB = skins.DC(matchedOnly)
				.Select(skin => new HZE(skin))
				.ToArray();
			return (result);
		}

		/// <summary>
		/// Indexes 0 to 4 map to CC, DC, EC, FC and GC. Any other index, such as 5 or 9, falls
		/// through to HC. The callers never pass -1, because the matched skin comes from the same
		/// list.
		/// </summary>
		private static string SelectMatchText(int index, SDF strings)
		{
			switch (index)
			{
			case 0:
				return strings.CC.IB;
			case 1:
				return strings.DC.IB;
			case 2:
				return strings.EC.IB;
			case 3:
				return strings.FC.IB;
			case 4:
				return strings.GC.IB;
			}

			return strings.HC.IB;
		} // end of SelectMatchText

		/// <summary>
		/// Uses no field of this instance; it writes value to TB on SXB.RB through the IQB cast.
		/// </summary>
		public void DC(int value)
		{
			((IQB)SXB.RB).TB = value;
		}

		/// <summary>
		/// Snapshot of one skin. Six values from the skin's VB are stored as strings through
		/// ToString, and NB, OB and TB are copied as they are.
		/// </summary>
		public sealed class HZE
		{
			public HZE(RSC matchedSkin)
			{
				RSC.QSC skinData = matchedSkin.VB;
				HZE self = this;
				self.JB = skinData.HB.ToString();
				self.LB = skinData.IB.ToString();
				self.NB = skinData.JB.ToString();
				self.PB = skinData.KB.ToString();
				self.QB = skinData.LB.ToString();
				self.RB = skinData.MB.ToString();
				self.KB = matchedSkin.NB;
				self.OB = matchedSkin.OB;
				self.MB = matchedSkin.TB;
			} // end of ctor()

			public string JB { get; private set; }

			public int KB { get; private set; }

			public string LB { get; private set; }

			public bool MB { get; private set; }

			public string NB { get; private set; }

			public string OB { get; private set; }

			public string PB { get; private set; }

			public string QB { get; private set; }

			public string RB { get; private set; }
		} // end of HZE
	} // end of IZE
} // end of namespace Dalvitro.Unity.TTT.Runtime
