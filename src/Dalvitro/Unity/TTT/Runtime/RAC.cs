/*
 * Records distinct bat ids as a list in preferences and calls onUnlocked once the list holds
 * CNC.LB ids. FB does nothing once the progress entry read in the constructor has XE set.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class RAC
    {
        private readonly WNB preferences;
        private readonly int trophyId;
        private readonly Action<int> onUnlocked;
        private readonly POB progress;

        public RAC(int id, Action<int> onUnlocked)
        {
            trophyId = id;
            this.onUnlocked = onUnlocked;
            progress = JPB.QB.BC[id];
            preferences = OD.DB<WNB>();
        }

        /// <summary>
        /// Reaching CNC.LB deletes the stored list before onUnlocked runs, so any later count
        /// starts from an empty list.
        /// </summary>
        public void FB(int batId)
        {
            if (progress.XE)
            {
                return;
            }

            int batCount = CountBatsWonWith(batId);

            if (batCount < CNC.LB)
            {
                return;
            }

            preferences.RB("Trophies.PlayAndWinWithEveryBatInTheRange.TokenisedList");
            onUnlocked(trophyId);
        }

        /// <summary>
        /// An id already in the list is not added again. For example, [2, 5] plus 5 stays at 2, and
        /// plus 7 becomes 3. Any exception from reading or writing is passed to LHB.CB and counts
        /// as 0, which stays below the threshold while CNC.LB is positive.
        /// </summary>
        private int CountBatsWonWith(int batId)
        {
            List<int> batIds;

            try
            {
                batIds = preferences.XB("Trophies.PlayAndWinWithEveryBatInTheRange.TokenisedList").ToList();

                if (batIds.Any(id => id == batId))
                {
                    return batIds.Count;
                }

                batIds.Add(batId);
                preferences.CC("Trophies.PlayAndWinWithEveryBatInTheRange.TokenisedList", batIds);
                return batIds.Count;
            }
            catch (Exception e)
            {
                LHB.CB(e);
                return 0;
            }
        }
    }
}
