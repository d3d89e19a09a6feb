/*
 * Trophy for winning the same event three times in a row, keeping the event id and a win count in
 * persisted keys.
 */
using System;
using Dalvitro.Unity.TTT.DTO;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class DBB : WAB
	{
		private static string GB;

		private static string HB;

		private readonly WNB FB;

		public DBB(int a, Action<int> b) : base(a, b)
		{
			FB = OD.DB<WNB>();
		}

		/// <summary>
		/// Only a change of event resets the count. The int.MinValue default means no id matches
		/// until one is stored.
		/// </summary>
		public void SB(int a)
		{
			if (CB.XE)
			{
				return;
			}
			int lastEvent = FB.WB("Trophies.WinTheSameEventThreeTimesInARow.Event", int.MinValue);
			if (lastEvent == a)
			{
				return;
			}
			FB.BC("Trophies.WinTheSameEventThreeTimesInARow.Event", a);
			FB.BC("Trophies.WinTheSameEventThreeTimesInARow.Count", 0);
		}

		protected override bool LB(int a)
		{
			int lastEvent = FB.WB("Trophies.WinTheSameEventThreeTimesInARow.Event", int.MinValue);
			if (lastEvent != a)
			{
				return false;
			}
			int count = FB.WB("Trophies.WinTheSameEventThreeTimesInARow.Count", 0);
			// Example: after SB(7), LB(7) stores 1, then 2, and the third LB(7) removes both keys
			// and succeeds. An SB(8) in between restarts the count at 0.
			if(++count < 3)
			{
				FB.BC("Trophies.WinTheSameEventThreeTimesInARow.Count", count);
				return false;
			}
			FB.RB("Trophies.WinTheSameEventThreeTimesInARow.Count");
			FB.RB("Trophies.WinTheSameEventThreeTimesInARow.Event");
			return true;
		}
	}
}
