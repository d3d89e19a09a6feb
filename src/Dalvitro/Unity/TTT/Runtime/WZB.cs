/*
 * Keeps a flag that TB sets or clears and that LB reports to the WAB base.
 */
using System;
using JetBrains.Annotations;

namespace Dalvitro.Unity.TTT.Runtime
{
    public  sealed class WZB : WAB
    {
        bool achieved;
        
        public WZB(
            int a, 
            [NotNull] Action<int> b
        )
            : base(a, b)
        {
        }

        /// <summary>
        /// Does nothing while CB.XE is true. If a &gt; 0 and b &lt; 10, the flag is cleared, and if
        /// a == 0 and b == 10, it is set. Other pairs, such as (3, 10) or (0, 4), leave it
        /// unchanged.
        /// </summary>
        public void TB(int a, int b)
        {
            if (CB.XE) return;

            if (a > 0 && b < 10)
            {
                this.achieved = false;
                return;
            }
            if (a == 0 && b == 10)
            {
                this.achieved = true;
            }
        }

        protected override bool LB()
        {
            return this.achieved;
        }
    }
}
