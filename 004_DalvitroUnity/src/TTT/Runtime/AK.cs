using System.Collections;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public static class AK
    {
        public static Coroutine AB(IEnumerator routine)
        {
            return AsyncExec.Instance.Run(routine);
        }
    }
}
