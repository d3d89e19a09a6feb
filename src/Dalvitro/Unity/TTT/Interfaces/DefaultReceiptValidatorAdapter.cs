/*
 * Receipt validator that performs no store check: it marks the profile as having spent on any
 * purchase event and reports that flag back.
 */
using System;
using Dalvitro.Unity.TTT.BroadcastEvents;
using Dalvitro.Unity.TTT.Data;

namespace Dalvitro.Unity.TTT.Interfaces
{
    public class DefaultReceiptValidatorAdapter : IReceiptValidatorAdapter
    {
        public DefaultReceiptValidatorAdapter()
        {
            // This handler stays subscribed and sets HasSpent to true on every
            // ProductPurchasedEvent.
            Context.Eventing.SubscribeToEvent<ProductPurchasedEvent>(e =>
            {
                Settings.Profile.HasSpent = true;
            }, null);
        }

        public void Validate(string[] productIds, Version firstFreeVersion, Action<bool, bool> onValidated)
        {
            // The first argument is always false, and productIds and firstFreeVersion are ignored.
            onValidated(false, Settings.Profile.HasSpent);
        }
    }
}
