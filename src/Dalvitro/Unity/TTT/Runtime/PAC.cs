/*
 * Keeps a count of rallies across sessions in preferences and passes on the five-hundredth rally.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class PAC : WAB
    {
        private readonly WNB preferences;

        public PAC(int id, Action<int> onUnlocked) : base(id, onUnlocked)
        {
            preferences = OD.DB<WNB>();
        }

        /// <summary>
        /// Each check adds one before comparing, so checks 1 to 499 return false. Check 500 deletes
        /// the stored count and returns true, so any later check starts again from 1.
        /// </summary>
        protected override bool LB()
        {
            int rallyCount = IncrementRallyCount();

            if (rallyCount < 500)
            {
                return false;
            }

            preferences.RB("Trophies.Play500Rallies.Count");
            return true;
        }

        private int IncrementRallyCount()
        {
            int rallyCount = preferences.WB("Trophies.Play500Rallies.Count", 0);
            preferences.BC("Trophies.Play500Rallies.Count", ++rallyCount);
            return rallyCount;
        }
    }
}
