/*
 * Returns true while the career reputation in Settings is at least 100000, including exactly
 * 100000. Nothing is stored, so the check reads the current value each time.
 */
using Dalvitro.Unity.TTT.Data;
using System;

namespace Dalvitro.Unity.TTT.Models.TrophyTrackers
{
    public class Hit100000ReputationPoints : TrophyTracker
    {
        public Hit100000ReputationPoints(int id, Action<int> onTrophyWon)
            : base(id, onTrophyWon)
        {
        }

        protected override bool Test()
        {
            return Settings.Career.Reputation >= 100000;
        }
    }
}
