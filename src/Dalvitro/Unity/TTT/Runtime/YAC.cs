/*
 * Tracks wins in a row with a count kept in preferences. GB adds a win and FB deletes the count,
 * and both do nothing once the progress entry has XE set.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class YAC
    {
        private readonly WNB preferences;
        private readonly int trophyId;
        private readonly Action<int> onUnlocked;
        private readonly POB progress;

        public YAC(int id, Action<int> onUnlocked)
        {
            preferences = OD.DB<WNB>();
            trophyId = id;
            this.onUnlocked = onUnlocked;

            progress = JPB.QB.BC[id];
        }

        public void FB()
        {
            if (progress.XE)
            {
                return;
            }

            preferences.RB("Trophies.WinTwoEventsBackToBack.Count");
        }

        /// <summary>
        /// The first win after a reset stores 1 and returns. The second stores 2, deletes the count
        /// and calls onUnlocked. So GB followed by GB unlocks, while GB, FB, GB does not, because
        /// FB sets the count back to the start.
        /// </summary>
        public void GB()
        {
            if (progress.XE)
            {
                return;
            }

            int winCount = IncrementWinCount();

            if (winCount == 1)
            {
                return;
            }

            preferences.RB("Trophies.WinTwoEventsBackToBack.Count");
            onUnlocked(trophyId);
        }

        private int IncrementWinCount()
        {
            int winCount = preferences.WB("Trophies.WinTwoEventsBackToBack.Count", 0);
            preferences.BC("Trophies.WinTwoEventsBackToBack.Count", ++winCount);
            return winCount;
        }
    }
}
