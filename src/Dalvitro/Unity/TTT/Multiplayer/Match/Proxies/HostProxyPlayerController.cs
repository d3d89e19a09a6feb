/*
 * Wraps a host-side proxy controller, human or CPU, and connects it to the network. An accepted
 * BatMovedMessage has its position mirrored and passed to the inner controller, and the message
 * also goes to a positioner on the inner bat. On each data-collection request, the last non-zero
 * state code from the inner controller is sent as a GuestPlayerStateMessage. Events, Bat, Player
 * and most calls forward to the inner controller. The constructor is private, so instances come
 * from the two factory methods.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Match.Proxies {
    using System;
    using Dalvitro.Unity.Design;
    using Dalvitro.Unity.TTT.Models;
    using Dalvitro.Unity.TTT.Models.Multiplayer;
    using Dalvitro.Unity.TTT.Multiplayer.Events.Common;
    using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
    using Dalvitro.Unity.TTT.Multiplayer.Networking.Messages;
    using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
    using Dalvitro.Unity.TTT.Scenes.Match.Models;
    using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
    using Dalvitro.Unity.Widgets;
    using Lanrimex.Unity.Core.Extensions;

    public class HostProxyPlayerController : IPlayerController {
        readonly ProxyBatPositioner batPositioner;
        readonly ActionsToken disposeToken;

        readonly IHostProxyPlayerController inner;
        readonly INetwork network;

        /// <summary>
        /// Set by HideBat, and so by Pause. Cleared by ShowBat, and so by Resume. While it is set,
        /// OnBatMoved returns early.
        /// </summary>
        bool ignoreMovements;
        /// <summary>
        /// Starts at 0 and keeps the latest non-zero code. Each collect-data request sends it.
        /// </summary>
        byte lastState;

        [PublicAPI]
        public static HostProxyPlayerController CreateForCpu(byte playerIndex, INetwork network) {
            // The CPU controller is built from the player data for playerIndex.
            return new HostProxyPlayerController(new HostProxyCpuPlayerController(new CpuPlayer(CpuPlayerData.GetForIndex(playerIndex)), 0), network);
        }

        [PublicAPI]
        public static HostProxyPlayerController CreateForHuman(IMatchPlayer matchPlayer, INetwork network) {
            // The remote human always starts at Ends.Far, country 0, with 2 passed as match data.
            return new HostProxyPlayerController(new HostPoxyHumanPlayerController(
                new ProxyPlayer(matchPlayer.Name, 0, new PlayerMatchData(Ends.Far, 2)), matchPlayer.BatId, matchPlayer.SkinId), network);
        }

        HostProxyPlayerController(IHostProxyPlayerController inner, INetwork network) {
            this.inner = inner;
            this.network = network;
            this.disposeToken = new ActionsToken();
            // The positioner acts on the inner controller's bat, so the wrapper and the inner
            // controller share one bat.
            batPositioner = new ProxyBatPositioner(disposeToken, inner.Bat);
            // Both network subscriptions end when disposeToken is disposed.
            network.SubscribeToCollectData(OnSessionCollectData, disposeToken);
            network.SubscribeTo<BatMovedMessage>(OnBatMoved, disposeToken);
            inner.StateChanged += OnStateChanged;
        }

        public event Action<IBall> BallHit {
            add { inner.BallHit += value; }
            remove { inner.BallHit -= value; }
        }

        public event Action PreBallHit {
            add { inner.PreBallHit += value; }
            remove { inner.PreBallHit -= value; }
        }

        public event Action Serving {
            add { inner.Serving += value; }
            remove { inner.Serving -= value; }
        }

        public IBat Bat {
            get { return inner.Bat; }
        }

        public IPlayer Player {
            get { return inner.Player; }
        }

        /// <summary>
        /// Ends this wrapper's subscriptions before disposing the inner controller.
        /// </summary>
        public void Dispose() {
            disposeToken.Dispose();
            inner.Dispose();
        }

        public void Handle(IPlayerEvent @event) {
            inner.Handle(@event);
        }

        /// <summary>
        /// Disables the inner bat outright. The human inner controller's own HideBat only fades the
        /// bat.
        /// </summary>
        public void HideBat() {
            ignoreMovements = true;
            inner.Bat.Disable();
        }

        public void HitBall() {
            inner.HitBall();
        }

        /// <summary>
        /// The inner controller pauses first, and then hiding blocks incoming movements.
        /// </summary>
        public void Pause() {
            inner.Pause();
            HideBat();
        }

        public void Reset() {
            inner.Reset();
        }

        public void Resume() {
            inner.Resume();
            ShowBat();
        }

        public void ResumeVisual() {
            inner.ResumeVisual();
        }

        public void SetBall(IBall ball) {
            inner.SetBall(ball);
        }

        public void ShowBat() {
            ignoreMovements = false;
            inner.Bat.Enable();
        }

        void OnBatMoved(BatMovedMessage msg) {
            if (ignoreMovements)
                return;

            // An enabled message makes the inner controller show the bat and move it to the
            // mirrored position. A disabled message makes it hide the bat, which for the human
            // controller means fading and homing.
            if (msg.Enabled) {
                inner.ShowBat();
                var position = msg.Position.MirrorHorizontally();
                inner.MoveBat(position);
            }
            else {
                inner.HideBat();
            }

            // Runs for every accepted message, enabled or not.
            batPositioner.MessageReceived(msg);
        }

        /// <summary>
        /// The session argument is not used. The wrapper's own network sends the message.
        /// </summary>
        void OnSessionCollectData(INetwork session1) {
            network.Send(new GuestPlayerStateMessage(lastState));
        }

        void OnStateChanged(byte code) {
            // Code 0 is not stored, so after 5 then 0 a request still sends 5.
            if (code == 0)
                return;

            lastState = code;
        }
    }
}
