/*
 * Builds the text and numbers for an event-finish summary: a main line, a single bonus line, a
 * formatted reputation total with a measured amount, two values mapped by HVB.AB into a range, and
 * a style chosen by mode. An instance is made either from a BVD snapshot, which OC writes back out
 * field for field, or from live results through VB. The stake, earned and bonus setters overwrite
 * shared label fields, so the last call of each kind wins. Each bonus setter other than WC claims
 * the single bonus slot, so a later WC call does nothing.
 */
using System.Collections.Generic;
using System.Linq;
using Lanrimex.Unity.Core.YJ;
using Lanrimex.Core.YH;
using System;
using MMM.YXM;

namespace Dalvitro.Unity.TTT.Runtime {
	public sealed class AOC {
		private readonly string
			finishFormat = "Event  Finish:\n{0}\n{1}\nTotal  Reputation:";

		private string mainLabel;
		private string bonusLabel;
		private bool bonusSlotFree;

		/// <summary>
		/// Recomputed on every read, so it always reflects the latest main and bonus labels set by
		/// RC, UC or the bonus setters.
		/// </summary>
		public string
			XB { get {
				return
					JK.BB(
						finishFormat,
						mainLabel,
						bonusLabel);
			}
		}

		public AOC(BVD data) {
			// The snapshot's KB holds the five style values OC reads out of FC, and they are
			// passed back here in the same order OC wrote them, to rebuild the style.
			var style = new YH(data.KB.AB, data.KB.BB, data.KB.CB, data.KB.DB, data.KB.EB);

			mainLabel = data.AB;
			YB = data.BB;
			ZB = data.CB;
			bonusLabel = data.DB;
			AC = data.EB;
			BC = data.FB;
			bonusSlotFree = data.GB;
			CC = data.HB;
			DC = data.IB;
			EC = data.JB;
			FC = style;
			GC = data.LB;
			HC = data.MB;
			IC = data.NB;
			JC = data.OB;
			KC = data.RB;
			LC = data.SB;
			MC = data.TB;

			// The mode is not in the snapshot; the gold and silver styles stand for BAD.BB and BAD.CB.
			NC =
				() => (style.Equals(AR.BB) || style.Equals(AR.DB))
				? XQ.WQ.OQ.NQ.AB
				: XQ.WQ.OQ.NQ.BB;
		}

		public AOC(
			string  title,
			BAD     mode,
			int     startReputation,
			int     totalReputation,
			int     rangeFrom,
			int     rangeTo,
			string  caption,
			bool isFlagged = false) {

			// Wraps the caption in double quotes, so the default empty caption from VB still
			// yields a pair of quotes.
			JC = JK.BB("\"{0}\"", caption);
			// ApplyMode must run before DC is computed, because the choice between 366 and 314
			// reads the EC flag it sets.
			ApplyMode(mode);
			DC = VG.BB(
				     VG.BB(
						EC ? 366f: 314f));
			CC = title;
			KC = isFlagged;

			// For example, a total of 12345 formats as "12,345" under a culture that uses commas,
			// and MC is then measured on "12,345R".
			LC = totalReputation.ToString("N0");
			MC = MeasureWidth(LC + "R");
			// HC places the total and IC the starting reputation within the same rangeFrom to
			// rangeTo span through HVB.AB.
			HC = HVB.AB(totalReputation, rangeFrom, rangeTo);
			IC = HVB.AB(startReputation, rangeFrom, rangeTo);
			// A fresh result starts with the bonus slot open, so WC can fill it if no other bonus
			// setter runs first.
			bonusSlotFree = true;

			// Decided here from the mode, whereas the snapshot constructor has to infer it from
			// the style.
			NC =
				() => (mode == BAD.BB || mode == BAD.CB)
				? XQ.WQ.OQ.NQ.AB
				: XQ.WQ.OQ.NQ.BB;
		}

		public static AOC VB(
			SJB result,
			string title,
			BAD     mode,
			bool  isFlagged,
			string caption="") {
            // The total comes from JPB.QB.AC rather than from result; result supplies the starting
            // reputation and the range, with GB as the lower bound and FB as the upper.
            return new AOC(
				title,
				mode,
				result.HB,
				JPB.QB.AC,
				result.GB,
				result.FB,
				caption,
				isFlagged);
		}

		/// <summary>
		/// Sums a fixed amount per digit and 7 per comma; any other character, such as the trailing
		/// R, adds nothing. For "1,234R" that is 13+7+16+15+15 = 66, plus the base 74 gives 140
		/// before the two VG.BB calls.
		/// </summary>
		private static float
			MeasureWidth(string text) {
			var width = 0;

			foreach(var character in text) {
				switch (character) {
				case '0' : width += 13; continue;
				case '1' : width += 13; continue;
				case '2' : width += 16; continue;
				case '3' : width += 15; continue;
				case '4' : width += 15; continue;
				case '5' : width += 15; continue;
				case '6' : width += 14; continue;
				case '7' : width += 18; continue;
				case '8' : width += 12; continue;
				case '9' : width += 15; continue;
				// The break only leaves the switch, so the loop still moves on to the next
				// character, just like the continue cases.
				case ',' : width += 7;
					break;
				default    : continue;
				}
			}
			return VG.BB(VG.BB(74f + width));
		}

		public string YB { get; private set; }
		public float  ZB { get; private set; }
		public string AC { get; private set; }
		public float  BC { get; private set; }
		public string CC { get; private set; }
		public float  DC { get; private set; }
		public bool EC { get; private set; }
		public YH FC { get; private set; }
		/// <summary>
		/// This is the only property with a public setter; the snapshot constructor copies it from
		/// LB, while the parameter constructor leaves it at its default.
		/// </summary>
		public bool GC { get; set; }
		public float  HC { get; private set; }
		public float  IC { get; private set; }
		public string JC { get; private set; }
		public bool KC { get; private set; }
		public string LC { get; private set; }
		public float  MC { get; private set; }
		public Func<NN> NC { get; private set; }

		public BVD
			OC() {
			var style = new HVD {
				AB = FC.FB.BB,
				BB = FC.FB.CB,
				CB = FC.HB.DB,
				DB = FC.HB.CB,
				EB = FC.GB
			};

			return new BVD {
				AB = mainLabel,
				BB = YB,
				CB = ZB,
				DB = bonusLabel,
				EB = AC,
				FB = BC,
				GB = bonusSlotFree,
				HB = CC,
				IB = DC,
				JB = EC,
				KB = style,
				LB = GC,
				MB = HC,
				NB = IC,
				OB = JC,
				RB = KC,
				SB = LC,
				TB = MC,
			};
		}

		/// <summary>
		/// Like QC, SC, TC and VC, this claims the bonus slot and replaces whatever bonus text was
		/// there before.
		/// </summary>
		public void PC(int count, int reward) {
			bonusSlotFree = false;

			bonusLabel = "Back-to-back  Bonus:";
			AC = JK.BB("{0} x {1:N0}R", count, reward);
			BC = VG.BB(VG.BB(436f));
		}

		public void QC(int count, int reward) {
			bonusSlotFree = false;

			bonusLabel = "Balls  Hit  Bonus:";
			AC = JK.BB("{0}  x  {1:N0}R", count, reward);
			BC = VG.BB(VG.BB(366f));
		}

		public void RC(int stake) {

			mainLabel = "Entry  Stake:";
			YB = JK.BB("-{0:N0}R", stake);
			ZB = VG.BB(VG.BB(302f));
		}
		public void SC(int faults, int reward) {
			bonusSlotFree = false;

			// Zero faults shows "Perfect!"; otherwise the count is followed by JK.IB's form of the
			// word for that count.
			var faultText = faults == 0
				? "Perfect!"
				: JK.BB("{0} {1}", faults, JK.IB("fault", faults));

			bonusLabel = "No  Faults  Bonus:";
			AC = JK.BB("{0:N0}R  ({1})", reward, faultText);
			BC = VG.BB(VG.BB(390f));
		}
		public void TC(int length, int reward) {
			bonusSlotFree = false;

			bonusLabel = "Longest  Rally  Bonus:";
			AC = JK.BB("{0}  x  {1:N0}R", length, reward);
			BC = VG.BB(VG.BB(450f));
		}

		public void UC(int earned) {
			mainLabel = "Reputation  Earned:";
			YB = earned.ToString("N0") + "R";
			ZB = VG.BB(VG.BB(424f));
		}

		public void VC(int count, int reward) {
			bonusSlotFree = false;

			bonusLabel = "Returns  Bonus:";
			AC = JK.BB("{0}  x  {1:N0}R", count, reward);
			BC = VG.BB(VG.BB(354f));
		}

		public void WC(
			IEnumerable<int> achievementIds) {
			// Returns early once any other bonus setter has run, so this only fills an otherwise
			// empty bonus line. It never closes the slot itself, so repeated calls each overwrite
			// it.
			if (!bonusSlotFree) return;

			// Each id is looked up through KAC.GB and its LB values are summed. An empty sequence
			// gives 0 and shows "0R", and a repeated id is counted each time.
			var total = achievementIds.Select(KAC.GB).Select(achievement => achievement.LB).Sum();

			bonusLabel = "Achievement  Bonus:";
			AC = total.ToString("N0") + "R";
			BC = VG.BB(VG.BB(440f));
		}

		private void
		  ApplyMode(BAD mode) {

			// EC is set first and cleared only by the default case, so it is true exactly for the
			// three modes that get a style. For any other mode, FC is left unassigned.
			EC = true;

			switch (mode) {
			case BAD.DB : FC = AR.AB;
				break;
			case BAD.CB : FC = AR.DB;
				break;
			case BAD.BB : FC = AR.BB;
				break;
			default     : EC = false;
				break;
			}
		}
	}
}
