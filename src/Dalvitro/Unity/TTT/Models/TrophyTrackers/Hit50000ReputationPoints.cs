/*
 * Returns true while the career reputation in Settings is at least 50000, including exactly 50000.
 * Nothing is stored, so the check reads the current value each time.
 */
using Dalvitro.Unity.TTT.Data;
using System;

namespace Dalvitro.Unity.TTT.Models.TrophyTrackers
{
    public class Hit50000ReputationPoints : TrophyTracker
    {
        public Hit50000ReputationPoints(int id, Action<int> onTrophyWon)
            : base(id, onTrophyWon)
        {
        }

        protected override bool Test()
        {
            return Settings.Career.Reputation >= 50000;
        }
    }
}
