/*
 * Read-only contract of three BQF getters, AB, BB and CB, matching TTE and VTE.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public interface UTE
    {
        BQF AB { get;}
        BQF BB { get;}
        BQF CB { get;}
    }
}
