/*
 * Runs the guest side of a multiplayer match. Start sets up the match camera, ticker resources and
 * GUI and world input detectors, starts the session's remote time retriever, then creates and
 * prepares the guest match screen. Separately, the constructor subscribes to MatchStarting under
 * disposeToken. When that event arrives, the handler builds the GuestMatch from the model, the
 * session network and the remote clock, and starts the play-time tracker. Dispose releases the
 * subscription, stops the time retriever and disposes the match, the screen and the tracker.
 */
#region

using System;

using Dalvitro.Unity.Behaviours;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.TTT.Extensions;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Models.Multiplayer;
using Dalvitro.Unity.TTT.Multiplayer.BroadcastEvents;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Widgets;
using static Dalvitro.Unity.UnityInstances;

using Lanrimex.Core.Extensions;

using Environment = Dalvitro.Unity.TTT.Scenes.Match.Controllers.Environment;

#endregion

namespace Dalvitro.Unity.TTT.Multiplayer.Match
{
    public class GuestMatchEvent : IMultiplayerEvent, IDisposable
    {
        #region Fields

        private readonly ActionsToken disposeToken;
        private readonly MatchModel model;
        private readonly IGuestSession session;
        private readonly PlayTimeTracker playTimeTracker;

        /// <summary>
        /// Set on the first Dispose call, so later calls return at once and nothing is stopped or
        /// disposed twice.
        /// </summary>
        private Boolean disposed;
        private GuestMatch guestMatch;
        private IMatchView screen;

        #endregion

        #region Construction

        public GuestMatchEvent(IGuestSession session, MatchModel model)
        {
            this.session = session;
            this.model = model;

            this.disposeToken = new ActionsToken();

            Context.Eventing.SubscribeToEvent<MatchStarting>(this.OnMatchStarting, this.disposeToken);

            this.playTimeTracker = new PlayTimeTracker();
        }

        #endregion

        #region Interfaces

        #region IDisposable

        public void Dispose()
        {
            if (this.disposed)
            {
                return;
            }

            this.disposed = true;

            this.disposeToken.Dispose();

            this.session.RemoteTimeRetriever.Stop();

            // guestMatch is only set once MatchStarting arrives and screen only in Start, so
            // either may still be null here.
            this.guestMatch.DisposeIfNotNull();
            this.screen.DisposeIfNotNull();

            this.playTimeTracker.DisposeIfNotNull();
        }

        #endregion

        #region IMultiplayerEvent

        public void Start()
        {
            Environment.LoadCameraForMatch();
            TickerUnity.LoadResources();

            InputDispatcher.Instance
                           .AddGuiLayerDetector(UnityInstances.Common.GuiCamera)
                           .AddWorldLayerDetector();

            this.session.RemoteTimeRetriever.Start();

            this.screen = SL.Get<IScreenFactory>()
                            .Multiplayer
                            .CreateMatchGuest(this.session, this.model);

            this.screen.Prepare();
        }

        #endregion

        #endregion

        #region Privates

        private void OnMatchStarting(MatchStarting e)
        {
            // Unsubscribes before doing any work, so a repeated MatchStarting broadcast cannot
            // build a second GuestMatch or restart the tracker.
            Context.Eventing.UnsubscribeFromEvent<MatchStarting>(this.OnMatchStarting);

            this.guestMatch = new GuestMatch(
                this.model,
                this.session.Network,
                this.session.RemoteTimeRetriever.RemoteClock);

            this.playTimeTracker.Start();
        }

        #endregion
    }
}
