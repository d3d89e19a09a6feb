/*
 * Read-only contract of two BQF getters, AB and BB, matching XTE and YKF.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public interface WTE
    {
        BQF AB { get;}
        BQF BB { get;}
    }
}
