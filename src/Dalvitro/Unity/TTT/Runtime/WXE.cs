/*
 * Read-only contract of six BQF getters, AB through FB. YXE extends it, so every YXE also exposes
 * these six.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public interface WXE
    {
        BQF AB { get;}
        BQF BB { get;}
        BQF CB { get;}
        BQF DB { get;}
        BQF EB { get;}
        BQF FB { get;}
    }
}
