/*
 * Trophy check that adds one to a persisted rally counter on every evaluation and succeeds once
 * the count reaches 75. On success it removes the key, so a later count starts again from zero.
 */
using System;
using Dalvitro.Unity.TTT.DTO;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class ABB : WAB
	{
		private static string EB;

		private readonly WNB FB;

		public ABB(int a, Action<int> b) : base(a, b)
		{
			FB = OD.DB<WNB>();
		}

		protected override bool LB()
		{
			int ralliesPlayed = OB();
			if (ralliesPlayed < 75)
			{
				return false;
			}
			FB.RB("Trophies.Play75Rallies.Count");
			return true;
		}

		private int OB()
		{
			int count = FB.WB("Trophies.Play75Rallies.Count", 0);
			FB.BC("Trophies.Play75Rallies.Count", ++count);
			return count;
		}
	}
}
