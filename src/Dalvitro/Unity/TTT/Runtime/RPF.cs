/*
 * Builds "{0} - {1}" text from the two numbers with "N0" formatting and lowers HB from 100 as the
 * text grows.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class RPF : NPF
    {
        public RPF(int first, int second)
        {
            IB = EDG.CB("{0} - {1}", first.ToString("N0"), second.ToString("N0"));
            HB = 100;
            if (IB.Length > 5)
            {
                // Example: "1,000 - 2,000" has length 13, so HB = 100 - (13 - 1 - 5) * 10 = 30. A
                // length of 6 costs nothing, and Math.Max keeps HB at 0 or above.
                HB -= (IB.Length - 1 - 5) * 10;
            }
            HB = Math.Max(0, HB);
        }
    }
}
