using System;
using Dalvitro.Unity.TTT.Runtime.UI;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    ///     Base Processor that links a UI handler and Events in an event driven form
    /// </summary>
    /// <typeparam name="TUiHandler"> </typeparam>
    public abstract class SceneProcessor<TUiHandler> : IDisposable where TUiHandler : UiHandler
    {
        readonly bool ownsUiHandler;

        readonly EventSubscriptions subscriptions;

        bool disposed;

        TUiHandler uiHandler;

        protected SceneProcessor(bool disposeUiHandler = false)
        {
            ownsUiHandler = disposeUiHandler;
            subscriptions = new EventSubscriptions();
        }

        public IEventSubscriptions Subscriptions => subscriptions;

        public TUiHandler UiHandler
        {
            get => uiHandler;
            set
            {
                // The hook runs after the field is assigned, so overrides read the new handler,
                // including null.
                uiHandler = value;
                OnUiHandlerSet();
            }
        }

        #region IDisposable Support

        public void Dispose()
        {
            if (disposed)
            {
                return;
            }
            // Set before releasing anything so a repeated or re-entrant Dispose returns early and
            // subscriptions are released once.
            disposed = true;
            subscriptions.Dispose();
            // Runs after subscriptions are released, so overrides receive no further events during
            // cleanup.
            OnDispose();
        }

        #endregion

        protected virtual void OnUiHandlerSet()
        {
        }

        protected void DisposeUiHandler()
        {
            // The handler is disposed only when this processor was built to own it.
            if (!ownsUiHandler)
            {
                return;
            }

            // After Dispose this call does nothing, so a late message cannot dispose the handler
            // again.
            if (disposed)
            {
                return; // this is an arrived message from processor handle post dispose
            }

            Disposer.SafeDispose(UiHandler);
        }

        protected virtual void OnDispose()
        {
        }

        /// <summary>
        ///     Links an event handler that is bounded to this processor.
        /// </summary>
        protected void Listen<TEvent>(Action<TEvent> handler) where TEvent : GameEvent
        {
            // Handlers are recorded in this processor's subscriptions and released on Dispose
            // without needing Unlisten.
            EventBus.Instance.Subscribe(handler, subscriptions);
        }

        protected void Unlisten<TEvent>(Action<TEvent> handler) where TEvent : GameEvent
        {
            EventBus.Instance.Unsubscribe(handler);
        }
    }
}
