/*
 * Keeps a count of games across sessions in preferences and passes on the hundredth game.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class OAC : WAB
    {
        private readonly WNB preferences;

        public OAC(int id, Action<int> onUnlocked) : base(id, onUnlocked)
        {
            preferences = OD.DB<WNB>();
        }

        /// <summary>
        /// Each check adds one before comparing, so checks 1 to 99 return false. Check 100 deletes
        /// the stored count and returns true, so any later check starts again from 1.
        /// </summary>
        protected override bool LB()
        {
            int gameCount = IncrementGameCount();

            if (gameCount < 100)
            {
                return false;
            }

            preferences.RB("Trophies.Play100Games.Count");
            return true;
        }

        private int IncrementGameCount()
        {
            int gameCount = preferences.WB("Trophies.Play100Games.Count", 0);
            preferences.BC("Trophies.Play100Games.Count", ++gameCount);
            return gameCount;
        }
    }
}
