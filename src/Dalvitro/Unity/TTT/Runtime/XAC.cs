/*
 * Condition on a match that fails whenever match.FB.DB.GB is 1, and otherwise holds only when
 * match.GB.DB.GB is 0. The first check decides when both would apply.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class XAC : WAB
    {
        public XAC(int id, Action<int> onUnlocked) : base(id, onUnlocked)
        {
        }

        protected override bool LB(TJD match)
        {
            if (match.FB.DB.GB == 1)
            {
                return false;
            }

            return match.GB.DB.GB == 0;
        }
    }
}
