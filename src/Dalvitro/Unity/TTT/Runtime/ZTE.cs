/*
 * Read-only contract of 14 BQF getters, AB through NB. A class that also implements a shorter
 * contract here, such as STE, can satisfy the overlapping names AB to DB with the same public
 * properties.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public interface ZTE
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
        BQF NB { get;}
    }
}
