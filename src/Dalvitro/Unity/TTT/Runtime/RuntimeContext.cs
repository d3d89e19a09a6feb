/*
 * Exposes a static facade over Context in four nested groups: networking, debug flags, input and
 * eventing. Event accessors forward their add and remove, so a handler subscribed here lives in
 * Context's own event and can be removed through either path. SubscribeToEvent can also tie an
 * unsubscribe to an IDisposalHub.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// The shared context under its short names; every member hands on to Context.
    /// </summary>
    public static class RuntimeContext
    {
        public static class Networking
        {
            public static void OnDispatch()
            {
                // Forwards with no added checks or state, as every member of this group does.
                Context.Networking.OnDispatch();
            }

            public static void OnPoll()
            {
                Context.Networking.OnPoll();
            }

            public static event Action Dispatch
            {
                // Handlers go straight into Context.Networking's event, so nothing is held here.
                add { Context.Networking.Dispatch += value; }
                remove { Context.Networking.Dispatch -= value; }
            }

            public static event Action Poll
            {
                add { Context.Networking.Poll += value; }
                remove { Context.Networking.Poll -= value; }
            }
        }

        public static class Debug
        {
            /// <summary>
            /// Read-only here. MultiPlayerUsesCpu is the only Debug flag with a setter.
            /// </summary>
            public static bool IsClonedInstance
            {
                get { return Context.Debug.IsClonedInstance; }
            }

            public static bool MultiPlayerUsesCpu
            {
                get { return Context.Debug.MultiPlayerUsesCpu; }
                // The set writes through to Context.Debug, so readers of either one see the
                // change.
                set { Context.Debug.MultiPlayerUsesCpu = value; }
            }

            public static bool ShowDiagnostics
            {
                get { return Context.Debug.ShowDiagnostics; }
            }
        }

        public static class Input
        {
            public static void Disable()
            {
                Context.Input.Disable();
            }

            /// <summary>
            /// The delay overloads pass the float through unchanged; Context.Input decides what it
            /// does.
            /// </summary>
            public static void Disable(float delay)
            {
                Context.Input.Disable(delay);
            }

            public static void Enable()
            {
                Context.Input.Enable();
            }

            public static void Enable(float delay)
            {
                Context.Input.Enable(delay);
            }

            /// <summary>
            /// Read-only here; use Disable and Enable to change it.
            /// </summary>
            public static bool Enabled
            {
                get { return Context.Input.Enabled; }
            }
        }

        public static class Eventing
        {
            public static event Action ApplicationPaused
            {
                // As with Networking, subscriptions are stored on Context.Eventing, so handlers
                // added here can be removed there, and the other way round.
                add { Context.Eventing.ApplicationPaused += value; }
                remove { Context.Eventing.ApplicationPaused -= value; }
            }

            public static event Action ApplicationResumed
            {
                add { Context.Eventing.ApplicationResumed += value; }
                remove { Context.Eventing.ApplicationResumed -= value; }
            }

            public static event Action FixedUpdate
            {
                add { Context.Eventing.FixedUpdate += value; }
                remove { Context.Eventing.FixedUpdate -= value; }
            }

            public static event Action LateUpdate
            {
                add { Context.Eventing.LateUpdate += value; }
                remove { Context.Eventing.LateUpdate -= value; }
            }

            public static event Action PostUpdate
            {
                add { Context.Eventing.PostUpdate += value; }
                remove { Context.Eventing.PostUpdate -= value; }
            }

            public static event Action PreFixedUpdate
            {
                add { Context.Eventing.PreFixedUpdate += value; }
                remove { Context.Eventing.PreFixedUpdate -= value; }
            }

            public static event Action PreUpdate
            {
                add { Context.Eventing.PreUpdate += value; }
                remove { Context.Eventing.PreUpdate -= value; }
            }

            public static event Action Update
            {
                add { Context.Eventing.Update += value; }
                remove { Context.Eventing.Update -= value; }
            }

            public static event Action Update_CrossScene
            {
                add { Context.Eventing.Update_CrossScene += value; }
                remove { Context.Eventing.Update_CrossScene -= value; }
            }

            public static void ClearAllSubscriptions()
            {
                // Since nothing is stored here, this also clears any subscriptions made through
                // this facade.
                Context.Eventing.ClearAllSubscriptions();
            }

            public static void OnApplicationPaused()
            {
                Context.Eventing.OnApplicationPaused();
            }

            public static void OnApplicationResumed()
            {
                Context.Eventing.OnApplicationResumed();
            }

            public static void BroadcastEvent<T>(T e) where T : class, IBroadcastEvent
            {
                // T must be a reference type here, while SubscribeToEvent and UnsubscribeFromEvent
                // also accept value types.
                Context.Eventing.BroadcastEvent(e);
            }

            public static void OnFixedUpdate()
            {
                Context.Eventing.OnFixedUpdate();
            }

            public static void OnLateUpdate()
            {
                Context.Eventing.OnLateUpdate();
            }

            public static void OnPostUpdate()
            {
                Context.Eventing.OnPostUpdate();
            }

            public static void OnPreFixedUpdate()
            {
                Context.Eventing.OnPreFixedUpdate();
            }

            public static void OnPreUpdate()
            {
                Context.Eventing.OnPreUpdate();
            }

            public static void OnUpdate()
            {
                Context.Eventing.OnUpdate();
            }

            public static void OneTimeUpdate(Action onUpdate)
            {
                // The action is passed unchanged to Context.Eventing.OneTimeUpdate.
                Context.Eventing.OneTimeUpdate(onUpdate);
            }

            public static void SubscribeToEvent<T>(Action<T> subscriber, IDisposalHub token = null) where T : IBroadcastEvent
            {
                // The subscription is made before the token check, so it happens whether or not a
                // token is given.
                Context.Eventing.SubscribeToEvent(subscriber);
                if (token != null)
                {
                    // The closure captures the same delegate instance, so when the token runs its
                    // queued actions it removes exactly this subscription. Without a token, the
                    // caller must call UnsubscribeFromEvent.
                    token.Add(() => Context.Eventing.UnsubscribeFromEvent(subscriber));
                }
            }

            public static void UnsubscribeFromEvent<T>(Action<T> subscriber) where T : IBroadcastEvent
            {
                // Needs the same delegate instance that was subscribed.
                Context.Eventing.UnsubscribeFromEvent(subscriber);
            }
        }
    }
}
