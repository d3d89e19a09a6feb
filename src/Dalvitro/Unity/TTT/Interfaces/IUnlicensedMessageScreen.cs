/*
 * Shows the unlicensed-app message and calls back when it completes.
 */
using System;
using Dalvitro.Unity.Design;

namespace Dalvitro.Unity.TTT.Interfaces
{
    public interface IUnlicensedMessageScreen
    {
        #region Public methods

        void Display(Action onComplete);
        #endregion

    }
}
