/*
 * Passes on a parameterless Track() call when the career event provider reports no events
 * remaining.
 */
using System;

namespace Dalvitro.Unity.TTT.Models.TrophyTrackers
{
    public class WinAllCareerEvents: TrophyTracker
    {
        public WinAllCareerEvents(int id, Action<int> onTrophyWon)
            : base(id, onTrophyWon)
        {
        }

        protected override bool Test()
        {
            return CareerEventProvider.Remaining == 0;
        }
    }
}
