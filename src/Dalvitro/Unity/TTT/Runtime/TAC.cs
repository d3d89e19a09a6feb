/*
 * Condition that holds only for a score of exactly 11 to 0, so 11-1 or 12-0 do not pass.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class TAC : WAB
    {
        public TAC(int id, Action<int> onUnlocked) : base(id, onUnlocked)
        {
        }

        protected override bool LB(int playerScore, int opponentScore)
        {
            return playerScore == 11 && opponentScore == 0;
        }
    }
}
