using System;
using Dalvitro.Unity.TTT.Models;

namespace Dalvitro.Unity.TTT.Interfaces
{
    /// <summary>
    /// Provides access to the platform's in-app purchase service.
    /// </summary>
    public interface IPointOfSale : IDisposable
    {
        #region Public methods

        /// <summary>
        /// Are In-App Purchases available through PointOfSale adapters (and not forbidden by preference).
        /// </summary>
        bool AreIapsEnabled();

        /// <summary>
        /// Check this before calling GetTransactionRestorer.
        /// </summary>
        bool IsRestoreSupported { get; }

        /// <summary>
        /// Passes a purchase request to the store.
        /// </summary>
        void Process(PurchaseRequest request);

        ITransactionRestorer GetTransactionRestorer();

        /// <summary>
        /// Ensure prices are up to date in views.
        /// </summary>
        void RetrievePrices();
        #endregion
    }
}
