/*
 * Read-only contract of three BQF getters, AB, BB and CB.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public interface XKF
    {
        BQF AB { get;}
        BQF BB { get;}
        BQF CB { get;}
    }
}
