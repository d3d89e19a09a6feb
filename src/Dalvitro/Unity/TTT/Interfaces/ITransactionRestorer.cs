/*
 * Restores earlier purchases, calling back on completion; disposable.
 */
using System;

namespace Dalvitro.Unity.TTT.Interfaces
{
    public interface ITransactionRestorer : IDisposable
    {
        #region Public methods

        void Restore(Action onComplete);
        #endregion
    }
}
