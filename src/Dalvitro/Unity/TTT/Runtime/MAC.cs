/*
 * Condition that holds once JPB.QB.AC is at least 250,000, so exactly 250,000 already passes.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class MAC : WAB
    {
        public MAC(int id, Action<int> onUnlocked) : base(id, onUnlocked)
        {
        }

        protected override bool LB()
        {
            return JPB.QB.AC >= 250000;
        }
    }
}
