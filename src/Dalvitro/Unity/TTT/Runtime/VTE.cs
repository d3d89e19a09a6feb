/*
 * Read-only contract of three BQF getters, AB, BB and CB, matching TTE and UTE.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public interface VTE
    {
        BQF AB { get;}
        BQF BB { get;}
        BQF CB { get;}
    }
}
