/*
 * Maps a reputation value to the highest bat index it earns and unlocks every bat up to that index
 * in the career settings. The thresholds table is built once in the static constructor, so
 * CareerEventProvider must be able to serve events 5, 8, 14, 17, 20 and 26 on first use.
 */
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.Extensions;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers.Career
{
	public static class BatUnlocker
	{
		private static readonly int[] thresholds;

		static BatUnlocker()
		{
			thresholds = new[]
			{
				1050,
				CareerEventProvider.GetById(5).Threshold - 50,
				CareerEventProvider.GetById(8).Threshold - 50,
				CareerEventProvider.GetById(14).Threshold - 50,
				CareerEventProvider.GetById(17).Threshold - 50,
				CareerEventProvider.GetById(20).Threshold - 50,
				CareerEventProvider.GetById(26).Threshold - 50,
				CareerEventProvider.GetById(26).Threshold
			};
		}

		/// <summary>
		/// Scans from the highest threshold down and returns one more than the first index reached;
		/// r of 1050 but below the second threshold gives 1, r below 1050 gives 0, and only the
		/// last threshold gives 8.
		/// </summary>
		private static int GetMaxBatIndexForReputation(int r)
		{
			for (var i = thresholds.Length - 1; i >= 0; i--)
			{
				var threshold = thresholds[i];

				if (r >= threshold)
				{
					return ValidateForTheCream(i + 1);
				}
			}

			return 0;
		}

		public static int? UnlockIfRequired(int r)
		{
			var max = GetMaxBatIndexForReputation(r);

			// Read before unlocking, so the index is returned only when that bat was locked; lower
			// bats are unlocked either way.
			var wasUnlocked = Settings.Career.Bats[max].IsUnLocked;

			for (var i = max; i >= 0; i--)
			{
				var bat = Settings.Career.Bats[i];
				if (bat.IsLocked) bat.Unlock();
			}

			return wasUnlocked ? (int?) null : max;
		}

		private static int ValidateForTheCream(int i)
		{
			// Index 8 drops to 7 when the championship's BestFinish equals int.MaxValue.
			if (i != 8) return i;

			return Settings.Career.Events[CareerEventProvider.WorldChampionshipsId].BestFinish >= int.MaxValue
				? 7
				: 8;
		}
	}
}
