/*
 * Trophy for winning a tournament without a boost. PB stores the boost flag as used and RB clears
 * it, both skipped when CB.XE is set. LB succeeds only when the flag is stored as false, a missing
 * flag counting as used, and then removes the flag.
 */
using System;
using Dalvitro.Unity.TTT.DTO;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class CBB : WAB
	{
		private static string EB;

		private readonly WNB FB;

		public CBB(int a, Action<int> b) : base(a, b)
		{
			FB = OD.DB<WNB>();
		}

		public void PB()
		{
			if (CB.XE)
			{
				return;
			}
			FB.ZB("Trophies.WinATournamentBoostFree.BoostUsed", true);
		}

		public void RB()
		{
			if (CB.XE)
			{
				return;
			}
			FB.ZB("Trophies.WinATournamentBoostFree.BoostUsed", false);
		}

		protected override bool LB()
		{
			bool achieved = !FB.UB("Trophies.WinATournamentBoostFree.BoostUsed", true);
			if (achieved)
			{
				FB.RB("Trophies.WinATournamentBoostFree.BoostUsed");
			}
			return achieved;
		}
	}
}
