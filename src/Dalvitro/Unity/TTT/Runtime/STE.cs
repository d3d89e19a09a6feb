/*
 * Read-only contract of four BQF getters, AB through DB, the same shape as YPF and ZPF.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public interface STE
    {
        BQF AB { get;}
        BQF BB { get;}
        BQF CB { get;}
        BQF DB { get;}
    }
}
