/*
 * Read-only contract of four BQF getters, AB through DB, matching STE and ZPF.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public interface YPF
    {
        BQF AB { get;}
        BQF BB { get;}
        BQF CB { get;}
        BQF DB { get;}
    }
}
