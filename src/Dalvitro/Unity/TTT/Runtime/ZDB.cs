/*
 * Empty WDB returned by CEB.HB; RB is the only member that does anything, invoking onStart.
 */
using System;
using System.Collections;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class ZDB : WDB, IDisposable
    {
        public void Dispose() { }

        public IEnumerator RB(Action onStart)
        {
            // Because RB is an iterator, onStart runs on the first MoveNext, not when RB is
            // called.
            onStart();
            yield break;
        }

        public void SB()
        {
        }

        public IEnumerator TB()
        {
            yield break;
        }
    }
}
