/*
 * Condition that holds when every CAC item from RZB.UB has a DC of 1. It also holds when there are
 * no CAC items at all.
 */
using System;
using System.Linq;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class VAC : WAB
    {
        public VAC(int id, Action<int> onUnlocked) : base(id, onUnlocked)
        {
        }

        protected override bool LB()
        {
            return RZB.UB().Where(item => item is CAC).All(item => item.DC == 1);
        }
    }
}
