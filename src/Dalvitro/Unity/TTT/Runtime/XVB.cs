/*
 * Prepares the display values for a reputation popup: message strings that name a league,
 * formatted numbers, a progress value from HVB.AB, and a font and vertical offset picked by how
 * wide the numbers are. The width choice is kept so that SB and TB can later shift the label and
 * value positions by matching amounts.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class XVB
	{
		private readonly bool hasWideValues;

		public XVB(int currentR, int levelUpR, int nextR, SZB previousLeague, SZB nextLeague)
		{
			int remainingR = GK.FB(nextR - currentR, 0);
			string previousLeagueName = GetLeagueName(previousLeague);
			string nextLeagueName = GetLeagueName(nextLeague);
			LB = JK.BB("Current  R:\n{0}  In:", new object[] { previousLeagueName });
			MB = JK.BB("You don't have enough Reputation\nto enter {0} events.", new object[] { previousLeagueName });
			NB = JK.BB("Keep working through {0}\nand your talent will be recognised!", new object[] { nextLeagueName });
			OB = remainingR.ToString("N0");

			this.QB = currentR.ToString("N0");
			this.PB = HVB.AB(currentR, levelUpR, nextR);

			// The lengths come from plain ToString with no "N0" grouping, so 1,234,567 counts as 7
			// characters.
			int num1 = remainingR.ToString().Length;
			int num2 = currentR.ToString().Length;
			int num3 = num1 > num2 ? num1 : num2;
			// The wide layout is used when either number has more than six characters, such as
			// 1234567, or when the previous league is SZB.CB.
			this.hasWideValues = num3 > 6 || previousLeague == SZB.CB;
			if (this.hasWideValues)
			{
				KB = XQ.AO.LB(0.4f, null);
				RB = 232f;
			}
			else
			{
				KB = XQ.AO.MB(0.4f, null);
				RB = 226f;
			}
		}

		/// <summary>
		/// Any league value not matched here shows as "Unknown".
		/// </summary>
		private static string GetLeagueName(SZB league)
		{
			SZB zveByteValue = league;
			switch (zveByteValue)
			{
				case SZB.AB:
					return "Club";
				case SZB.BB:
					return "National";
				case SZB.CB:
					return "International";
				default:
					return "Unknown";
			}
		}

		public YD KB { get; private set; }

		public string LB { get; private set; }

		public string MB { get; private set; }

		public string NB { get; private set; }

		public string OB { get; private set; }

		public float PB { get; private set; }

		public string QB { get; private set; }

		public float RB { get; private set; }

		/// <summary>
		/// Moves the label x left by a scaled 14 in the wide layout, or by 20 otherwise.
		/// </summary>
		public float SB(float labelPositionX)
		{
			if (hasWideValues)
			{
				return labelPositionX - (float)VG.BB(VG.BB(14f));
			}
			return labelPositionX - (float)VG.BB(VG.BB(20f));
		}

		/// <summary>
		/// Gives the scaled 720 (wide) or 716 minus the passed width. YVB stores the result as the
		/// values view's ZL.
		/// </summary>
		public float TB(float valuesPositionX)
		{
			if (hasWideValues)
			{
				return (float)VG.BB(VG.BB(720f)) - valuesPositionX;
			}
			return (float)VG.BB(VG.BB(716f)) - valuesPositionX;
		}
	}
}
