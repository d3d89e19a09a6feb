/*
 * Disposable object exposing a single Start method.
 */
using System;

namespace Dalvitro.Unity.TTT.Interfaces
{
    public interface ITempMultiplayerStart : IDisposable
    {
        #region Public methods

        void Start();
        #endregion

    }
}
