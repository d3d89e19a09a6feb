/*
 * Condition that holds when playerScore is strictly above targetScore, ignoring opponentScore.
 * With target 11, a score of 12 passes and 11 fails.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class WAC : WAB
    {
        public WAC(int id, Action<int> onUnlocked) : base(id, onUnlocked)
        {
        }

        protected override bool LB(int targetScore, int playerScore, int opponentScore)
        {
            return playerScore > targetScore;
        }
    }
}
