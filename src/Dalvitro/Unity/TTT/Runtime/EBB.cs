/*
 * Trophy for winning the event whose id is RZB.EB without a boost. PB stores the boost flag as
 * used, RB(a) clears it only for that event, and LB(a) succeeds only for that event when the flag
 * is stored as false. It then removes the flag; a missing flag counts as used.
 */
using System;
using Dalvitro.Unity.TTT.DTO;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class EBB : WAB
	{
		private static string EB;

		private readonly WNB FB;

		public EBB(int a, Action<int> b) : base(a, b)
		{
			FB = OD.DB<WNB>();
		}

		public void PB()
		{
			if (CB.XE)
			{
				return;
			}
			FB.ZB("Trophies.WinWorldChampsBoostFree.BoostUsed", true);
		}

		public void RB(int a)
		{
			if (CB.XE)
			{
				return;
			}
			if (RZB.EB != a)
			{
				return;
			}
			FB.ZB("Trophies.WinWorldChampsBoostFree.BoostUsed", false);
		}

		protected override bool LB(int a)
		{
			if (RZB.EB != a)
			{
				return false;
			}
			bool achieved = !FB.UB("Trophies.WinWorldChampsBoostFree.BoostUsed", true);
			if (achieved)
			{
				FB.RB("Trophies.WinWorldChampsBoostFree.BoostUsed");
			}
			return achieved;
		}
	}
}
