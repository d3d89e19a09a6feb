/*
 * Condition that holds only for a score of exactly 0 to 11, so 0-12 or 1-11 do not pass.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class NAC : WAB
    {
        public NAC(int id, Action<int> onUnlocked) : base(id, onUnlocked)
        {
        }

        protected override bool LB(int playerScore, int opponentScore)
        {
            return playerScore == 0 && opponentScore == 11;
        }
    }
}
