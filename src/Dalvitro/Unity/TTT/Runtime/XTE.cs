/*
 * Read-only contract of two BQF getters, AB and BB.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public interface XTE
    {
        BQF AB { get;}
        BQF BB { get;}
    }
}
