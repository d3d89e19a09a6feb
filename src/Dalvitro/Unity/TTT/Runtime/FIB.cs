/*
 * Thirteen members: AB to LB take 0 to 11 and MB is 13, so no member is 12.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime {
    public enum FIB{
        [Obsolete("Do not use: this is for debug purposes to mirror the GA screen slot named \"cd\"")]
        AB,
        BB,
        CB,
        DB,
        EB,
        FB,
        GB,
        HB,
        IB,
        JB,
        KB,
        LB,
        MB = 13
    }
}
