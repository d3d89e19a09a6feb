/*
 * Condition that holds once JPB.QB.AC is at least 100,000, so exactly 100,000 already passes.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class LAC : WAB
    {
        public LAC(int id, Action<int> onUnlocked) : base(id, onUnlocked)
        {
        }

        protected override bool LB()
        {
            return JPB.QB.AC >= 100000;
        }
    }
}
