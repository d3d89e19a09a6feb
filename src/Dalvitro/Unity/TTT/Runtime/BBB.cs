/*
 * Trophy for winning a match without a boost. PB stores the boost flag as used and QB clears it,
 * both skipped when CB.XE is set. LB succeeds only when the flag is stored as false, treating a
 * missing flag as used, and then removes the flag.
 */
using System;
using Dalvitro.Unity.TTT.DTO;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class BBB : WAB
	{
		private static string EB;

		private readonly WNB FB;

		public BBB(int a, Action<int> b) : base(a, b)
		{
			FB = OD.DB<WNB>();
		}

		public void PB()
		{
			if (CB.XE)
			{
				return;
			}
			FB.ZB("Trophies.WinAMatchBoostFree.BoostUsed", true);
		}

		public void QB()
		{
			if (CB.XE)
			{
				return;
			}
			FB.ZB("Trophies.WinAMatchBoostFree.BoostUsed", false);
		}

		protected override bool LB()
		{
			bool achieved = !FB.UB("Trophies.WinAMatchBoostFree.BoostUsed", true);
			if (achieved)
			{
				FB.RB("Trophies.WinAMatchBoostFree.BoostUsed");
			}
			return achieved;
		}
	}
}
