/*
 * Condition that is always true, so it passes on its first check.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class SAC : WAB
    {
        public SAC(int id, Action<int> onUnlocked) : base(id, onUnlocked)
        {
        }

        protected override bool LB()
        {
            return true;
        }
    }
}
