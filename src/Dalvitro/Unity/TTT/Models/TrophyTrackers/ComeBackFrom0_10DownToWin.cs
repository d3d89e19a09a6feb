/*
 * Flags a game in which player one trailed 0 to 10. The flag lives only in memory, and Test
 * reports it.
 */
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.Services;
using System;

namespace Dalvitro.Unity.TTT.Models.TrophyTrackers
{
    public class ComeBackFrom0_10DownToWin : TrophyTracker
    {
        bool triggered;

        public ComeBackFrom0_10DownToWin(int id, Action<int> onTrophyWon)
            : base(id, onTrophyWon)
        {  
        }

        public void TrackPointComplete(int p1Points, int p2Points)
        {
            if (trophy.IsWon)
                return;

            // Player one scoring while player two has fewer than 10 clears the flag. Scores such
            // as 1 to 10 or 0 to 5 leave it as it was, so 0 to 10 followed by 1 to 10 stays set.
            if (p1Points > 0 && p2Points < 10)
            {
                triggered = false;
                return;
            }

            if (p1Points == 0 && p2Points == 10)
                triggered = true;
        }

        protected override bool Test()
        {
            return triggered;
        }
    }
}
