/*
 * Trophy check that adds one to a persisted games counter on every evaluation and succeeds once
 * the count reaches 13. On success it removes the key, so counting restarts from zero.
 */
using System;
using Dalvitro.Unity.TTT.DTO;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class ZAB : WAB
	{
		private static string EB;

		private readonly WNB FB;

		public ZAB(int a, Action<int> b) : base(a, b)
		{
			FB = OD.DB<WNB>();
		}

		protected override bool LB()
		{
			int gamesPlayed = OB();
			if (gamesPlayed < 13)
			{
				return false;
			}
			FB.RB("Trophies.Play13Games.Count");
			return true;
		}

		private int OB()
		{
			int count = FB.WB("Trophies.Play13Games.Count", 0);
			FB.BC("Trophies.Play13Games.Count", ++count);
			return count;
		}
	}
}
