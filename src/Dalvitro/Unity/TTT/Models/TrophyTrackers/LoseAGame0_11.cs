/*
 * Test is true only when p1 is exactly 0 and p2 is exactly 11, so a score of 0 to 12 does not
 * count.
 */
using System;

namespace Dalvitro.Unity.TTT.Models.TrophyTrackers
{
    public class LoseAGame0_11 : TrophyTracker
    {
        public LoseAGame0_11(int id, Action<int> onTrophyWon)
            : base(id, onTrophyWon)
        {
        }

        protected override bool Test(int p1, int p2)
        {
            return p1 == 0 && p2 == 11;
        }
    }
}
