/*
 * Point of sale with in-app purchases off and no restore support, whose Process still shows the
 * request's offer dialog.
 */
using Dalvitro.Unity.TTT.Models;

namespace Dalvitro.Unity.TTT.Interfaces
{
    public class NullPointOfSale : IPointOfSale
    {
        public bool AreIapsEnabled()
        {
            return false;
        }

        public bool IsRestoreSupported
        {
            get
            {
                return false;
            }
        }

        public void Dispose()
        {
        }

        public void Process(PurchaseRequest request)
        {
            // The request's own Accepted and Declined actions are passed to its dialog, so the
            // outcome is decided by that dialog alone.
            request.DisplayOfferDialog(request.Accepted, request.Declined);
        }

        public ITransactionRestorer GetTransactionRestorer()
        {
            // Returns null rather than a restorer object, so callers must check for null or check
            // IsRestoreSupported first.
            return null;
        }

        public void RetrievePrices()
        {
        }
    }
}
