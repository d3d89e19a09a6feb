/*
 * Counts calls to LB in a store under a fixed key and reports true on the fifth call.
 */
using System;
using JetBrains.Annotations;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class XZB : WAB
    {
        const string CountKey = "Trophies.Complete5Tournaments.Count";

        [NotNull] readonly WNB store;

        public XZB(
            int a,
            [NotNull] Action<int> b)
            : base(a, b)
        {
            this.store = OD.DB<WNB>();
        }

        /// <summary>
        /// Every call adds one, so LB must run exactly once per counted event. Calls one to four
        /// return false, and the fifth calls store.RB on the key before returning true.
        /// </summary>
        protected override bool LB()
        {
            var count = this.IncrementCount();
            if (count < 5) return false;

            this.store.RB(CountKey);
            return true;
        }

        int IncrementCount()
        {
            // Read through WB with a default of 0, so the first call yields 1.
            var count = this.store.WB(CountKey, defaultValue: 0);
            count++;
            this.store.BC(CountKey, count);

            return count;
        }
    }
}
