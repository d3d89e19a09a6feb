/*
 * Alternates a side on the referee's ZHB: each GetAction call counts itself and sets TC to Right
 * on odd counts and Left on even ones. The strategy reports done once the count reaches the
 * target, and MB and NB pass values through unchanged.
 */
#region

using System;
using UnityEngine;

#endregion

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class NAD : YWB
    {
        private readonly int targetCount;
        private int count;

        public NAD(int inclusiveUnchangingExactPosition)
        {
            this.targetCount = inclusiveUnchangingExactPosition;
        }

        public NAD(int inclusiveLowerPosition, int inclusiveUpperPosition)
        {
            // Random.Range with integers excludes its upper bound, so adding one makes the range
            // inclusive: bounds 2 and 4 give 2, 3 or 4.
            this.targetCount = UnityEngine.Random.Range(inclusiveLowerPosition, inclusiveUpperPosition + 1);
        }

        public bool IsStrategyDone
        {
            get
            {
                return this.count >= this.targetCount;
            }
        }

        public UnityEngine.Vector3 MB(UnityEngine.Vector3 deviation)
        {
            return deviation;
        }

        public bool NB(GAD bestMatch)
        {
            return true;
        }

        public ZHB GetAction(IYC referee, GAD bestMatch, AZC currentTrend)
        {
            ZHB zhb = referee.OB();
            HYC position = (this.count = this.count + 1) % 2 == 0 ? HYC.Left : HYC.Right;
            zhb.TC = position;
            return zhb;
        }

        public override string ToString()
        {
            return DUC.AB("Side to Side", this.targetCount, new float?());
        }
    }
}
