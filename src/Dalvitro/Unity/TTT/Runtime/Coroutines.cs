/*
 * Starts a coroutine on the shared AsyncExec instance and returns Unity's Coroutine handle.
 */
using System.Collections;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public static class Coroutines
    {
        public static Coroutine Run(IEnumerator routine)
        {
            return AsyncExec.Instance.Run(routine);
        }
    }
}
