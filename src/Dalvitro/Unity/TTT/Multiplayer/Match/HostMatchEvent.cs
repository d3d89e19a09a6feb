/*
 * Sets up and tears down the host side of a multiplayer match. Start loads the match camera and
 * ticker resources, adds the GUI and world input detectors, starts the session's remote time
 * retriever, then builds and prepares the host match screen and starts the play-time tracker. The
 * constructor subscribes to MatchStarting. When that event arrives, the handler creates the
 * HostMatch from the model, the session network and the retriever's RemoteClock, then calls
 * PauseAndSave on the tracker. Dispose releases everything once.
 */
using System;
using Dalvitro.Unity.Behaviours;
using static Dalvitro.Unity.Context;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.TTT.Extensions;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Models.Multiplayer;
using Dalvitro.Unity.TTT.Multiplayer.BroadcastEvents;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Widgets;
using Lanrimex.Core.Extensions;
using Environment = Dalvitro.Unity.TTT.Scenes.Match.Controllers.Environment;

namespace Dalvitro.Unity.TTT.Multiplayer.Match
{
    public class HostMatchEvent : IMultiplayerEvent
    {
        private readonly ActionsToken disposeToken;
        private readonly MatchModel model;
        private readonly IHostSession session;

        private readonly PlayTimeTracker playTimeTracker;
        /// <summary>
        /// Guards Dispose so that a second call returns at once instead of stopping the retriever
        /// and disposing the members again.
        /// </summary>
        private bool disposed;
        /// <summary>
        /// Stays null until MatchStarting fires, so Dispose uses DisposeIfNotNull for a match that
        /// never started.
        /// </summary>
        private HostMatch hostMatch;

        private IMatchView screen;

        public HostMatchEvent(IHostSession session, MatchModel model)
        {
            this.session = session;
            this.model = model;
            disposeToken = new ActionsToken();
            Eventing.SubscribeToEvent<MatchStarting>(OnMatchStarting, disposeToken);
            playTimeTracker = new PlayTimeTracker();
        }

        public void Dispose()
        {
            if (disposed)
            {
                return;
            }

            disposed = true;
            // Disposing the token first ends the MatchStarting subscription made against it in the
            // constructor, before the other parts are torn down.
            disposeToken.Dispose();
            session.RemoteTimeRetriever.Stop();
            hostMatch.DisposeIfNotNull();
            screen.DisposeIfNotNull();
            playTimeTracker.DisposeIfNotNull();
        }

        public void Start()
        {
            Environment.LoadCameraForMatch();
            TickerUnity.LoadResources();
            InputDispatcher.Instance.AddGuiLayerDetector(UnityInstances.Common.GuiCamera).AddWorldLayerDetector();
            // Dispose stops the retriever again, and OnMatchStarting hands its RemoteClock to the
            // HostMatch.
            session.RemoteTimeRetriever.Start();
            screen = SL.Get<IScreenFactory>().Multiplayer.CreateMatchHost(session, model);
            screen.Prepare();
            playTimeTracker.Start();
        }

        private void OnMatchStarting(MatchStarting e)
        {
            // Unsubscribing makes the handler run only once, so a repeated MatchStarting cannot
            // build a second HostMatch.
            Eventing.UnsubscribeFromEvent<MatchStarting>(OnMatchStarting);
            hostMatch = new HostMatch(model, session.Network, session.RemoteTimeRetriever.RemoteClock);
            playTimeTracker.PauseAndSave();
        }
    }
}
