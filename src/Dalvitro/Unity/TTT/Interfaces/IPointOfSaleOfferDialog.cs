using System;

namespace Dalvitro.Unity.TTT.Interfaces
{
    /// <summary>
    /// Displays list of Iaps and pricing and allows user to purchase Iaps.
    /// </summary>
    public interface IPointOfSaleOfferDialog : IPointOfSaleDialog
    {
        #region Public methods

        /// <summary>
        /// Calls onAccept or onDecline, depending on the player's choice.
        /// </summary>
        void Show(Action onAccept, Action onDecline);
        #endregion
    }
}
