/*
 * Restorer that restores nothing and calls onComplete synchronously; a null onComplete throws
 * NullReferenceException.
 */
using System;
using Dalvitro.Unity.TTT.Interfaces;

namespace Dalvitro.Unity.TTT.Interfaces
{
    public class NullTransactionRestorer : ITransactionRestorer
    {
        public void Dispose()
        {
        }

        public void Restore(Action onComplete)
        {
            onComplete();
        }
    }
}
