/*
 * Base for presenters bound to a view. Setting View triggers OnViewChanged, and event
 * subscriptions are registered against a shared disposal token. Dispose runs once, disposing that
 * token before calling the OnDispose hook. With autoDispose set, subclasses can call
 * AutoDisposeIfRequired to dispose the view as well.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Interfaces.Ui;

namespace Dalvitro.Unity.TTT.UI
{
    public abstract class Presenter<TView> : IDisposable
        where TView : IPresentable
    {
        private readonly bool autoDispose;

        private readonly ActionsToken disposeToken;

        private bool disposed;

        private TView view;

        protected Presenter(bool autoDispose = false)
        {
            this.autoDispose = autoDispose;
            this.disposeToken = new ActionsToken();
        }

        public IDisposer DisposeToken { get { return disposeToken; } }

        public TView View
        {
            get
            {
                return view;
            }
            set
            {
                view = value;
                // Runs on every assignment, including null or the same view.
                OnViewChanged();
            }
        }

        public void Dispose()
        {
            if (disposed)
            {
                return;
            }

            // Set first so that a second Dispose call, including one made from OnDispose, returns
            // early.
            disposed = true;

            disposeToken.Dispose();

            OnDispose();
        }

        protected virtual void OnViewChanged()
        {

        }

        protected void AutoDisposeIfRequired()
        {
            if (!autoDispose)
            {
                return;
            }

            if (disposed)
            {
                return;
            }

            // Disposes only the view, and the presenter itself stays live until Dispose is called.
            View.DisposeIfNotNull();
        }

        protected virtual void OnDispose()
        {

        }

        protected void SubscribeToEvent<T>(Action<T> action) where T : IBroadcastEvent
        {
            Context.Eventing.SubscribeToEvent(action, disposeToken);
        }

        protected void UnsubscribeFromEvent<T>(Action<T> action) where T : IBroadcastEvent
        {
            Context.Eventing.UnsubscribeFromEvent(action);
        }
    }
}
