/*
 * Condition that holds only while RZB.IC equals zero.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class UAC : WAB
    {
        public UAC(int id, Action<int> onUnlocked) : base(id, onUnlocked)
        {
        }

        protected override bool LB()
        {
            return RZB.IC == 0;
        }
    }
}
