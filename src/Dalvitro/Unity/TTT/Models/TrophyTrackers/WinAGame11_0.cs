/*
 * Passes only for Track(p1, p2) with exactly 11 and 0; 11–1 and 12–0 both fail.
 */
using System;

namespace Dalvitro.Unity.TTT.Models.TrophyTrackers
{
    public class WinAGame11_0 : TrophyTracker
    {
        public WinAGame11_0(int id, Action<int> onTrophyWon)
            : base(id, onTrophyWon)
        {
        }

        protected override bool Test(int p1, int p2)
        {
            return p1 == 11 && p2 == 0;
        }
    }
}
