/*
 * Passes on Track() when every throwdown event has a best finish of 1. Because All is true for an
 * empty sequence, it also passes when there are no throwdown events.
 */
using System;
using System.Linq;

namespace Dalvitro.Unity.TTT.Models.TrophyTrackers
{
    public class WinAllThrowdowns : TrophyTracker
    {
        public WinAllThrowdowns(int id, Action<int> onTrophyWon)
            : base(id, onTrophyWon)
        {
        }

        protected override bool Test()
        {
            return CareerEventProvider
                .GetAll()
                .Where(e => e is ThrowdownEventModel)
                .All(e => e.BestFinish == 1);
        }
    }
}
