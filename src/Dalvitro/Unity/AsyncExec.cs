/*
 * Runs Unity coroutines from code that has no MonoBehaviour of its own. CreateInstance must be
 * called first with a delegate that starts a coroutine; until then Instance stays null. Run then
 * hands each enumerator to that delegate.
 */
#region

using System;
using System.Collections;
using JetBrains.Annotations;
using Dalvitro.Unity;
using UnityEngine;

#endregion

namespace Dalvitro.Unity
{
    [PublicAPI]
    public class AsyncExec
    {
        [PublicAPI]
        [NotNull]
        public static AsyncExec Instance { get; private set; }

        [NotNull]
        private readonly Func<IEnumerator, Coroutine> startCoroutine;

        private AsyncExec([NotNull] Func<IEnumerator, Coroutine> startCoroutine)
        {
            this.startCoroutine = startCoroutine;
        }

        [NotNull]
        public Coroutine Run([NotNull] IEnumerator enumerator)
        {
            return startCoroutine((enumerator));
        }

        [PublicAPI]
        public static void CreateInstance([NotNull] Func<IEnumerator, Coroutine> startCoroutine)
        {
            // Each call replaces the shared instance, but references taken earlier keep their old
            // delegate.
            Instance = new AsyncExec(startCoroutine);
        }
    }
}
