using System;

namespace Dalvitro.Unity.TTT.Interfaces
{
    /// <summary>
    /// Interacts with store services to fetch all receipts and, for the first time,
    /// also pass them to a local validator.
    /// </summary>
    public interface IReceiptValidatorAdapter
    {
        #region Public methods

        /// <summary>
        /// Checks receipts for the given product ids against a first free version. The callback
        /// receives two boolean results.
        /// </summary>
        void Validate(
            string[] productIds,
            Version firstFreeVersion,
            Action<bool, bool> onValidated
            );
        #endregion
    }
}
