/*
 * Extends WXE with four more BQF getters, so an implementer supplies ten in all.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public interface YXE : WXE
    {
        BQF JB { get;}
        BQF IB { get;}
        BQF GB { get;}
        BQF KB { get;}
    }
}
