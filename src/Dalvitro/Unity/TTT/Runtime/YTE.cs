/*
 * Read-only contract of eight BQF getters, AB through HB, with no methods and no state.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public interface YTE
    {
        BQF AB { get;}
        BQF BB { get;}
        BQF CB { get;}
        BQF DB { get;}
        BQF EB { get;}
        BQF FB { get;}
        BQF GB { get;}
        BQF HB { get;}
    }
}
