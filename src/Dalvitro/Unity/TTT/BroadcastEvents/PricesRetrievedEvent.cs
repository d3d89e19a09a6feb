/*
 * Broadcast event wrapping a list of in-app purchases; it stores the caller's list reference, so
 * later changes to that list show through.
 */
using System.Collections.Generic;
using Dalvitro.Unity.TTT.Models;

namespace Dalvitro.Unity.TTT.BroadcastEvents
{
    public class PricesRetrievedEvent: IBroadcastEvent
    {
        public PricesRetrievedEvent(IList<InAppPurchase> iaps)
        {
            Iaps = iaps;
        }

        public IList<InAppPurchase> Iaps { get; private set; }
    }
}
