/*
 * A value trigger whose condition holds once the value reaches the threshold: with threshold 5, a
 * value of 5 or above qualifies and 4 does not.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class AtLeastTrigger : ValueTrigger
    {
        private readonly int threshold;

        public AtLeastTrigger(int id, int threshold, Action<int> callback) : base(id, callback)
        {
            this.threshold = threshold;
        }

        protected override bool IsMet(int value)
        {
            return value >= threshold;
        }
    }
}
