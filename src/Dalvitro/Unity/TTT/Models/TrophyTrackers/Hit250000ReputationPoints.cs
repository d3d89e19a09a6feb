/*
 * Returns true while the career reputation in Settings is at least 250000, including exactly
 * 250000. Nothing is stored, so the check reads the current value each time.
 */
using Dalvitro.Unity.TTT.Data;
using System;

namespace Dalvitro.Unity.TTT.Models.TrophyTrackers
{
    public class Hit250000ReputationPoints : TrophyTracker
    {
        public Hit250000ReputationPoints(int id, Action<int> onTrophyWon)
            : base(id, onTrophyWon)
        {
        }

        protected override bool Test()
        {
            return Settings.Career.Reputation >= 250000;
        }
    }
}
