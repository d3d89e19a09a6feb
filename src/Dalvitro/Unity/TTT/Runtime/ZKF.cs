using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Read-only contract of 13 BQF getters, AB through MB. It holds no methods or state, so an
    /// implementer need only return a BQF for each name.
    /// </summary>
    public interface ZKF
    {
        BQF AB { get;}
        BQF BB { get;}
        BQF CB { get;}
        BQF DB { get;}
        BQF EB { get;}
        BQF FB { get;}
        BQF GB { get;}
        BQF HB { get;}
        BQF IB { get;}
        BQF JB { get;}
        BQF KB { get;}
        BQF LB { get;}
        BQF MB { get;}
    }
}
