namespace Dalvitro.Unity.TTT.Runtime
{
    using A;
    using System;
    using Lanrimex.Core.Networking;

    /// <summary>
    /// Provides a state-based implementation of <see cref="GSD"/>.
    /// </summary>
    public sealed class KSD : ZYB<ESD>, GSD, IDisposable
    {
        private readonly System.Action _callback;
        private readonly FSD _overlay;
        private readonly EV _session;
        private readonly System.Action<BAB> _failure;
        private readonly System.Action<CAB> _success;
        private RQD _multiplayer;

        /// <summary>
        /// Subscribes to every room event here, so every handler added must also be removed in XC;
        /// otherwise the multiplayer service keeps this instance alive after disposal.
        /// </summary>
        private KSD(UW activity, System.Action callback, System.Action<CAB> success, System.Action<BAB> failure, EV session, RQD multiplayer) : base(false)
        {
            this._callback = callback;
            this._success = success;
            this._failure = failure;
            this._session = session;
            this.LD = multiplayer;
            this._overlay = new FSD(this, activity);
            this.LD.FC += new System.Action(this.OnRoomVariablesRequested);
            this.LD.GC += new System.Action(this.OnLeftRoom);
            this.LD.HC += new System.Action<INetworkInterface>(this.OnRoomMessageReceived);
            this.LD.IC += new System.Action(this.OnTransmissionsConfirmed);
            this.LD.JC += new System.Action<string>(this.OnRoomVariablesUpdated);
            // Notifications arrive through the base class's subscription and are forwarded to the
            // current overlay state like the room events.
            this.ID<VAE>(new System.Action<VAE>(this.OnNotification));
        }

        /// <summary>
        /// Creates a new instance of the <see cref="KSD"/> type for the specified <paramref name="activity"/>, <paramref name="callback"/>, <paramref name="success"/> and <paramref name="failure"/>.
        /// </summary>
        /// <param name="activity">A <see cref="UW"/> instance that is handed to the overlay.</param>
        /// <param name="callback">An <see cref="Action"/> instance that represents the callback to which to return.</param>
        /// <param name="success">An <see cref="Action{CAB}"/> instance that is invoked after joining through <see cref="QD"/>.</param>
        /// <param name="failure">An <see cref="Action{BAB}"/> instance that is invoked after joining through <see cref="PD"/>.</param>
        public static GSD KD(UW activity, System.Action callback, System.Action<CAB> success, System.Action<BAB> failure)
        {
            // Both the session and the multiplayer service are resolved from OD at creation, so
            // each instance is tied to whatever OD holds at that moment.
            return new KSD(activity, callback, success, failure, Dalvitro.Unity.TTT.Runtime.OD.DB<EV>(), Dalvitro.Unity.TTT.Runtime.OD.DB<RQD>());
        }

        /// <summary>
        /// Provides multiplayer-based game functionality.
        /// </summary>
        public RQD LD
        {
            get
            {
                return this._multiplayer;
            }
            private set
            {
                this._multiplayer = value;
            }
        }

        /// <summary>
        /// Runs the client's <see cref="ESD.BJ"/> step, then invokes the callback.
        /// </summary>
        public void MD()
        {
            // The chain runs BJ first and hands the stored callback on only after BJ has called
            // back; FB with null starts the chain without a completion action.
            MC.EB(new System.Action<System.Action>(base.YC.BJ)).
               GB(this._callback).
               FB((System.Action)null);
        }

        /// <summary>
        /// Hands the specified <paramref name="uri"/> to the client, choosing the path by comparing <paramref name="version"/> with the current build.
        /// </summary>
        /// <param name="uri">A <see cref="System.String"/> instance that represents the URI.</param>
        /// <param name="version">A <see cref="Version"/> instance that is compared to the current build.</param>
        /// <param name="callback">An <see cref="System.Action"/> instance that is invoked once the client is done.</param>
        public void ND(string uri, System.Version version, System.Action callback)
        {
            // The handler holds the callback and owner so each client result can run the caller's
            // callback first, then the follow-up step.
            var handler = new NavigationHandler(); handler.Callback = callback; handler.Owner = this;
            
            // Only a version newer than GNB.RB takes the VJ path with success and error outcomes;
            // an equal or older version takes WJ, which reports a single outcome.
            if (version > GNB.RB)
            {
                base.YC.VJ(uri, new System.Action(handler.OnSuccess), new System.Action(handler.OnError));
            }
            else
            {
                base.YC.WJ(uri, new System.Action(handler.OnInvalidVersion));
            }
        }

        /// <summary>
        /// Runs the client's <see cref="ESD.UJ"/> and <see cref="ESD.BJ"/> steps, then invokes the callback.
        /// </summary>
        public void OD()
        {
            // UJ has to finish before BJ runs, and the stored callback runs last, after both.
            MC.EB(new System.Action<System.Action>(base.YC.UJ)).
               GB(new System.Action<System.Action>(base.YC.BJ)).
               GB(this._callback).
               FB((System.Action)null);
        }

        public void ZC()
        {
            this._overlay.GB.ZL();
        }

        /// <summary>
        /// Joins the room of the specified <paramref name="failure"/> data.
        /// Invokes the failure callback afterwards.
        /// </summary>
        public void PD(BAB failure)
        {
            // The failure data is kept on the handler so the failure callback receives the same
            // instance after the room join completes.
            var handler = new JoinFailureHandler(); handler.Data = failure; handler.Owner = this;

            base.YC.XJ(((AAB)handler.Data).RB, new System.Action(handler.OnJoined));
        }

        /// <summary>
        /// Joins the room of the specified <paramref name="success"/> data.
        /// Invokes the success callback afterwards.
        /// </summary>
        public void QD(CAB success)
        {
            var handler = new JoinSuccessHandler(); handler.Data = success; handler.Owner = this;

            // Sets VB on the success data before joining, so the success callback sees it already
            // set.
            handler.Data.QB.VB = (byte)1;

            base.YC.XJ(((AAB)handler.Data).RB, new System.Action(handler.OnJoined));
        }

        public void AD()
        {
            this._overlay.GB.AM();
        }

        public void BD()
        {
            this._overlay.GB.RL();
        }

        public void CD()
        {
            this._overlay.GB.BM();
        }

        public void DD()
        {
            this._overlay.GB.CM();
        }

        public void ED()
        {
            this._overlay.GB.DM();
        }

        /// <summary>
        /// Removes exactly the handlers added in the constructor, then disposes the overlay. The
        /// notification subscription made through ID is not removed here.
        /// </summary>
        protected override void XC()
        {
            this.LD.FC -= new System.Action(this.OnRoomVariablesRequested);
            this.LD.GC -= new System.Action(this.OnLeftRoom);
            this.LD.HC -= new System.Action<INetworkInterface>(this.OnRoomMessageReceived);
            this.LD.IC -= new System.Action(this.OnTransmissionsConfirmed);
            this.LD.JC -= new System.Action<string>(this.OnRoomVariablesUpdated);
            this._overlay.Dispose();
        }
        private void OnRoomVariablesRequested()
        {
            this._overlay.GB.PL();
        }
        private void OnLeftRoom()
        {
            this._overlay.GB.QL();
        }
        private void OnRoomMessageReceived(INetworkInterface message)
        {
            this._overlay.GB.TL(message);
        }
        private void OnNotification(VAE notification)
        {
            this._overlay.GB.UL();
        }
        private void OnTransmissionsConfirmed()
        {
            this._overlay.GB.WL();
        }
        private void OnRoomVariablesUpdated(string uri)
        {
            this._overlay.GB.XL(uri);
        }

        ESD GSD.YC
        {
            set
            {
                base.YC = value;
            }
        }

        private sealed class NavigationHandler
        {
            public KSD Owner;
            public System.Action Callback;

            /// <summary>
            /// The caller's callback always runs before the session step or the fallback to BJ.
            /// </summary>
            public void OnSuccess()
            {
                this.Callback.Invoke();
                this.Owner._session.JB();
            }
            /// <summary>
            /// The error and invalid-version outcomes both fall back to BJ with the stored
            /// callback, so the session ends the same way in either case.
            /// </summary>
            public void OnError()
            {
                this.Callback.Invoke();
                this.Owner.YC.BJ(this.Owner._callback);
            }
            public void OnInvalidVersion()
            {
                this.Callback.Invoke();
                this.Owner.YC.BJ(this.Owner._callback);
            }
        }
        private sealed class JoinFailureHandler
        {
            public KSD Owner;
            public BAB Data;

            public void OnJoined()
            {
                this.Owner._failure.Invoke(this.Data);
            }
        }
        private sealed class JoinSuccessHandler
        {
            public KSD Owner;
            public CAB Data;

            public void OnJoined()
            {
                this.Owner._success.Invoke(this.Data);
            }
        }
    }
}
