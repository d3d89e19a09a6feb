/*
 * Awards its trophy on the first parameterless Track() call while the trophy is unwon, because
 * Test() always returns true.
 */
using System;

namespace Dalvitro.Unity.TTT.Models.TrophyTrackers
{
    public class StandardTracker : TrophyTracker
    {
        public StandardTracker(int id, Action<int> onTrophyWon)
            : base(id, onTrophyWon)
        {
        }

        protected override bool Test()
        {
            return true;
        }
    }
}
