/*
 * Read-only contract of two BQF getters, AB and BB.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public interface YKF
    {
        BQF AB { get;}
        BQF BB { get;}
    }
}
