/*
 * Passes when p1 is above firstTo: with firstTo 11, a p1 of 12 passes and 11 fails, and p2 is
 * ignored.
 */
using System;

namespace Dalvitro.Unity.TTT.Models.TrophyTrackers
{
    public class WinATieBreak : TrophyTracker
    {
        public WinATieBreak(int id, Action<int> onTrophyWon)
            : base(id, onTrophyWon)
        {
        }

        protected override bool Test(int firstTo, int p1, int p2)
        {
            return p1 > firstTo;
        }
    }
}
