/*
 * Coordinates an agreement between the local player and a remote peer, exchanging FSE messages
 * over messageBus. A State object handles each event. Idle moves to LocalRequested on JB, or to
 * RemoteRequested on the first remote FSE. In either of those states, a request from the other
 * side leads to onAgreed. IB reports a timeout, and KB switches to Closed, which ignores every
 * later event. States reach the view through HB, so HB must be assigned before any event arrives.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class LXF : FXF, IDisposable
    {
        private readonly TC subscriptions;
        private readonly XIB messageBus;
        private readonly Action onAgreed;
        private readonly Action onLocalRequest;
        private readonly Action onTimeout;
        private State state;
        private CXF view;

        public LXF(XIB messageBus, Action onLocalRequest, Action onAgreed, Action onTimeout)
        {
            this.messageBus = messageBus;
            this.onLocalRequest = onLocalRequest;
            this.onAgreed = onAgreed;
            this.onTimeout = onTimeout;
            subscriptions = new TC();
            state = new IdleState(this);
            messageBus.QC<FSE>(HandleRemoteRequest, subscriptions);
        }

        public CXF HB
        {
            private get => view;
            set => view = value;
        }

        public void IB()
        {
            messageBus.WC<FSE>(HandleRemoteRequest);
            state.OnTimeout();
        }

        public void Dispose() => subscriptions.Dispose();

        public void JB() => state.OnLocalRequest();

        /// <summary>
        /// ClosedState overrides nothing, so after KB every event is a no-op. Its constructor calls
        /// the view's UB straight away.
        /// </summary>
        public void KB() => state = new ClosedState(this);

        private void HandleRemoteRequest(FSE message)
        {
            // Unsubscribes before dispatching, so only the first remote FSE is ever handled. IB
            // also unsubscribes, so a remote request arriving after a timeout is dropped.
            messageBus.WC<FSE>(HandleRemoteRequest);
            state.OnRemoteRequest();
        }

        private abstract class State
        {
            protected readonly LXF owner;

            protected State(LXF owner)
            {
                this.owner = owner;
            }

            public virtual void OnTimeout()
            {
            }

            public virtual void OnLocalRequest()
            {
            }

            public virtual void OnRemoteRequest()
            {
            }
        }

        private sealed class IdleState : State
        {
            public IdleState(LXF owner) : base(owner)
            {
            }

            public override void OnTimeout() => owner.onTimeout();

            public override void OnLocalRequest() => owner.state = new LocalRequestedState(owner);

            public override void OnRemoteRequest() => owner.state = new RemoteRequestedState(owner);
        }

        private sealed class ClosedState : State
        {
            public ClosedState(LXF owner) : base(owner)
            {
                this.owner.HB.UB();
            }
        }

        private sealed class LocalRequestedState : State
        {
            private readonly FSE request;
            public LocalRequestedState(LXF owner) : base(owner)
            {
                this.owner.onLocalRequest();
                this.owner.HB.QB();
                // The request is kept so that OnTimeout can call BE on it. When its UD event
                // fires, the view is told through TB.
                request = new FSE();
                ((ILE) request).UD += OnDelivered;
                this.owner.messageBus.OC(request);
            }

            public override void OnTimeout()
            {
                ((ILE) request)?.BE();
                owner.onTimeout();
            }

            /// <summary>
            /// The peer's request arriving after ours completes the agreement: onAgreed runs here
            /// directly and no further FSE is sent.
            /// </summary>
            public override void OnRemoteRequest()
            {
                owner.HB.VB();
                owner.onAgreed();
            }

            private void OnDelivered(QDG result)
            {
                owner.HB.TB();
            }
        }

        private sealed class RemoteRequestedState : State
        {
            /// <summary>
            /// Stays null until the local player answers. That is why OnTimeout uses ?. and
            /// OnLocalRequest treats a non-null value as a repeated press.
            /// </summary>
            private FSE request;

            public RemoteRequestedState(LXF owner) : base(owner)
            {
                this.owner.HB.SB();
            }

            public override void OnTimeout()
            {
                ((ILE) request)?.BE();
                owner.onTimeout();
            }

            public override void OnLocalRequest()
            {
                if (request != null)
                {
                    return;
                }

                owner.onLocalRequest();
                owner.HB.RB();
                request = new FSE();
                ((ILE) request).UD += OnDelivered;
                owner.messageBus.OC(request);
            }

            /// <summary>
            /// Because the peer asked first, agreement is signalled only when our own request's UD
            /// event fires.
            /// </summary>
            private void OnDelivered(QDG result)
            {
                owner.onAgreed();
            }
        }
    }
}
