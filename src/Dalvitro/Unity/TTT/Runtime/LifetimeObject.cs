/*
 * Subclasses call the Register methods to hook the virtual OnPause, OnResume and OnUpdate to
 * RuntimeContext.Eventing, and override Disposing for their own cleanup. Dispose detaches those
 * hooks, disposes the private hub exposed as NotifierHub, and calls Disposing last.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// An object with a lifetime: it is disposed with the scope it is made in, releases what it
    /// registered in NotifierHub when disposed, and can follow the app's pause, resume and update.
    /// </summary>
    public abstract class LifetimeObject : IDisposable
    {
        private readonly DisposalHub hub;

        /// <summary>
        /// One flag per event keeps each subscription single: a second += would add another call,
        /// while -= removes only one.
        /// </summary>
        private bool pauseRegistered;
        private bool resumeRegistered;
        private bool updateRegistered;

        protected LifetimeObject(IDisposalHub scope)
            : this()
        {
            // A null scope throws NullReferenceException here. The scope receives this object's
            // Dispose, so Dispose can be reached from that hub as well as by direct calls.
            scope.Add(Dispose);
        }

        protected LifetimeObject()
        {
            hub = new DisposalHub();
        }

        public IDisposalHub NotifierHub
        {
            get { return hub; }
        }

        public bool IsDisposed { get; private set; }

        public void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }

            // Set before any cleanup, so a Dispose reached again from a handler or from the hub
            // returns at once.
            IsDisposed = true;

            UnregisterOnResume();
            UnregisterOnUpdate();
            UnregisterOnPause();

            // Runs after the three unregisters, so no OnPause, OnResume or OnUpdate arrives while
            // the hub is disposed. Disposing follows, with IsDisposed already true.
            hub.Dispose();

            Disposing();
        }

        protected virtual void Disposing()
        {
        }

        protected virtual void OnPause()
        {
        }

        protected virtual void OnResume()
        {
        }

        protected virtual void OnUpdate()
        {
        }

        protected void RegisterOnPause()
        {
            if (pauseRegistered)
            {
                return;
            }

            pauseRegistered = true;
            RuntimeContext.Eventing.ApplicationPaused += OnPause;
        }

        protected void RegisterOnResume()
        {
            if (resumeRegistered)
            {
                return;
            }

            resumeRegistered = true;
            RuntimeContext.Eventing.ApplicationResumed += OnResume;
        }

        protected void RegisterOnUpdate()
        {
            if (updateRegistered)
            {
                return;
            }

            updateRegistered = true;
            RuntimeContext.Eventing.Update += OnUpdate;
        }

        protected void UnregisterOnPause()
        {
            if (!pauseRegistered)
            {
                return;
            }

            pauseRegistered = false;
            RuntimeContext.Eventing.ApplicationPaused -= OnPause;
        }

        protected void UnregisterOnResume()
        {
            if (!resumeRegistered)
            {
                return;
            }

            resumeRegistered = false;
            RuntimeContext.Eventing.ApplicationResumed -= OnResume;
        }

        protected void UnregisterOnUpdate()
        {
            if (!updateRegistered)
            {
                return;
            }

            updateRegistered = false;
            RuntimeContext.Eventing.Update -= OnUpdate;
        }

        protected void DispatchEvent<A>(A e) where A : class, IBroadcastEvent
        {
            RuntimeContext.Eventing.BroadcastEvent(e);
        }

        /// <summary>
        /// Passes NotifierHub as the subscription's lifetime, which ties the listener to this
        /// object's Dispose.
        /// </summary>
        protected void ListenTo<A>(Action<A> listener) where A : IBroadcastEvent
        {
            RuntimeContext.Eventing.SubscribeToEvent(listener, NotifierHub);
        }
    }
}
