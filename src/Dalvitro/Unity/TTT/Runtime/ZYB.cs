/*
 * Base for disposable objects that hold one TItem and a hub of event subscriptions. Setting YC
 * stores the item and then calls the WC hook. Dispose runs once: it disposes the hub and then
 * calls XC. ID hands that same hub to RuntimeContext.Eventing when subscribing.
 */
using System;
namespace Dalvitro.Unity.TTT.Runtime
{
    public abstract class ZYB<TItem> : IDisposable where TItem : LW
    {
        private readonly bool ownsItem;
        private readonly DisposalHub subscriptions;
        private bool disposed;
        private TItem item;
        protected ZYB(bool ownsItem = false)
        {
            this.ownsItem = ownsItem;
            subscriptions = new DisposalHub();
        }

        public IDisposalHub GD => subscriptions;

        public TItem YC
        {
            get => item;
            set
            {
                item = value;
                WC();
            }
        }

        public void Dispose()
        {
            if (disposed) return;
            // The flag is set first, so any later Dispose call returns at once.
            disposed = true;
            subscriptions.Dispose();
            XC();
        }

        protected virtual void WC()
        {
        }

        protected void HD()
        {
            // HD disposes the item only when ownsItem was passed as true and Dispose has not yet
            // run.
            if (!ownsItem) return;
            if (disposed) return;
            DisposableExtensions.SafeDispose((IDisposable)YC);
        }

        protected virtual void XC()
        {
        }

        protected void ID<T>(Action<T> handler) where T : CD
        {
            RuntimeContext.Eventing.SubscribeToEvent(handler, subscriptions);
        }

        protected void JD<T>(Action<T> handler) where T : CD
        {
            RuntimeContext.Eventing.UnsubscribeFromEvent(handler);
        }
    }
}
