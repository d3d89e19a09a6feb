/*
 * Starts an enumerator as a Unity coroutine through AsyncExec.Instance and hands back the
 * Coroutine handle.
 */
using System.Collections;   
using UnityEngine;

namespace Dalvitro.Unity.Extensions
{
    public static class EnumeratorExtensions
    {
        public static Coroutine Asynchronously(this IEnumerator enumerator)
        {
            return AsyncExec.Instance.Run(enumerator);
        }
    }
}
