/*
 * Sign-out button that can be displayed after a delay, hidden and disposed.
 */
using System;

namespace Dalvitro.Unity.TTT.Interfaces
{
    public interface IGameServiceSignOutButton : IDisposable
    {
        #region Public methods

        void Display(float delay);

        void Hide();
        #endregion

    }
}
