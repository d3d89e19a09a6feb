/*
 * Payment-accepted dialog; Show takes the callback to run when the player continues.
 */
using System;

namespace Dalvitro.Unity.TTT.Interfaces
{
    /// <summary>
    /// Displays payment accepted.
    /// </summary>
    public interface IPointOfSaleSuccessDialog : IPointOfSaleDialog
    {
        #region Public methods

        void Show(Action onContinue);
        #endregion
    }
}
