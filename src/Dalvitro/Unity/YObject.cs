/*
 * Base class for objects that can hook into the shared Update, cross-scene Update and LateUpdate
 * events and send or receive broadcast events, and that release all of it on Dispose. Each update
 * subscription keeps a flag, so subscribing twice adds one handler and unsubscribing removes only
 * what was added. Dispose runs once: it drops the three update subscriptions, runs the actions
 * added to the dispose token, then calls OnDispose. Through IDisposer, other objects can attach
 * cleanup to this object's disposal.
 */
using System;
using Dalvitro.Unity.Design;

namespace Dalvitro.Unity
{
    public abstract class YObject : IDisposable, IDisposer
    {
        /// <summary>
        /// Collects cleanup actions from IDisposer.Add; the same token is passed along with event
        /// subscriptions, and Dispose disposes it before OnDispose.
        /// </summary>
        private readonly ActionsToken disposeToken;

        private bool lateUpdate;
        private bool update;
        private bool update_crossScene;

        public IDisposer DisposeToken { get { return disposeToken; } }

        [PublicAPI] public bool IsDisposed { get; private set; }

        public void Dispose()
        {
            if (IsDisposed) return;
            // Set first, so a call that comes back in during disposal returns at once.
            IsDisposed = true;
            UnsubscribeFromUpdate();
            UnsubscribeFromUpdate_CrossScene();
            UnsubscribeFromLateUpdate();
            // Runs after the update handlers are removed, so the cleanups run with no more
            // OnUpdate calls coming from the shared events.
            disposeToken.Dispose();
            OnDispose();
        }

        /// <summary>
        /// Stores the item's Dispose as an action, so disposables and plain actions go through the
        /// same token.
        /// </summary>
        void IDisposer.Add(IDisposable disposable) { disposeToken.Add(disposable.Dispose); }
        void IDisposer.Add(Action action) { disposeToken.Add(action); }

        protected virtual void OnDispose() { }
        protected virtual void OnLateUpdate() { }
        protected virtual void OnUpdate() { }
        protected virtual void OnUpdate_CrossScene() { }

        protected void SubscribeToLateUpdate()
        {
            if (lateUpdate) return;
            lateUpdate = true;
            Context.Eventing.LateUpdate += OnLateUpdate;
        }

        [PublicAPI]
        protected void SubscribeToUpdate()
        {
            // The flag keeps a second call from adding OnUpdate twice.
            if (update) return;
            update = true;
            Context.Eventing.Update += OnUpdate;
        }

        [PublicAPI]
        protected void SubscribeToUpdate_CrossScene()
        {
            if (update_crossScene) return;
            update_crossScene = true;
            Context.Eventing.Update_CrossScene += OnUpdate_CrossScene;
        }

        [PublicAPI]
        protected void UnsubscribeFromLateUpdate()
        {
            if (!lateUpdate) return;
            lateUpdate = false;
            Context.Eventing.LateUpdate -= OnLateUpdate;
        }

        [PublicAPI]
        protected void UnsubscribeFromUpdate()
        {
            if (!update) return;
            update = false;
            Context.Eventing.Update -= OnUpdate;
        }

        [PublicAPI]
        protected void UnsubscribeFromUpdate_CrossScene()
        {
            if (!update_crossScene) return;
            update_crossScene = false;
            Context.Eventing.Update_CrossScene -= OnUpdate_CrossScene;
        }

        [PublicAPI]
        protected void Broadcast<T>(T e) where T : class, IBroadcastEvent { Context.Eventing.BroadcastEvent(e); }

        /// <summary>
        /// Hands the dispose token to the eventing call along with the handler.
        /// </summary>
        [PublicAPI]
        protected void SubscribeTo<T>(Action<T> action) where T : IBroadcastEvent
        { Context.Eventing.SubscribeToEvent(action, disposeToken); }

        [PublicAPI]
        protected void UnsubscribeFrom<T>(Action<T> action) where T : IBroadcastEvent
        { Context.Eventing.UnsubscribeFromEvent(action); }

        /// <summary>
        /// Adds this object to the given disposer before the subclass constructor body runs.
        /// </summary>
        protected YObject(IDisposer disposer)
            : this()
        { disposer.Add(this); }

        protected YObject()
        { disposeToken = new ActionsToken(); }
    }
}
