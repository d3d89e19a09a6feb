/*
 * Declares VKQ, a read-only contract of a single BQF getter, AB.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public interface VKQ
    {
        BQF AB { get;}
    }
}
