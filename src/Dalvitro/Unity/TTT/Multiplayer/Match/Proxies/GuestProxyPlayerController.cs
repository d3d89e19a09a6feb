/*
 * Drives a locally shown bat for a player whose bat movements arrive over the network as
 * BatMovedMessage. Accepted messages set opacity and the homer, move the bat to the horizontally
 * mirrored position, and feed the positioner. Each engine update tick rotates the outer and inner
 * bat. Pause, Resume, ShowBat and HideBat decide whether incoming movements are applied. A ball
 * hit only plays the bat sound and raises BallHit. Token-bound subscriptions end in Dispose, and
 * the update handler is removed there separately.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Match.Proxies {
    using System;
    using Dalvitro.Unity.Extensions;
    using Dalvitro.Unity.TTT.BroadcastEvents;
    using Dalvitro.Unity.TTT.Multiplayer.Events.Common;
    using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
    using Dalvitro.Unity.TTT.Multiplayer.Networking.Messages;
    using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
    using Dalvitro.Unity.TTT.Scenes.Match.Controllers.Human;
    using Dalvitro.Unity.TTT.Scenes.Match.Models;
    using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
    using Dalvitro.Unity.Widgets;
    using Lanrimex.Unity.Core.Extensions;

    public class GuestProxyPlayerController : IPlayerController {
        readonly ProxyBat bat;
        readonly ProxyBatHomer batHomer;
        readonly ProxyBatPositioner batPositioner;
        readonly HumanBatRotator batRotator;
        /// <summary>
        /// Passed to the bat, the positioner and the homer, and used for the skin-change and
        /// BatMovedMessage subscriptions. Disposing it releases all of these.
        /// </summary>
        readonly ActionsToken disposeToken;
        readonly HumanInnerBatRotator innerBatRotator;

        /// <summary>
        /// Set by Pause, and cleared by Resume and ShowBat. While it is set, incoming bat movements
        /// are dropped.
        /// </summary>
        bool ignoreMovements;

        /// <summary>
        /// Starts as a no-op, so HitBall can invoke it when no handler has been added.
        /// </summary>
        Action<IBall> ballHit = _ => { };

        public GuestProxyPlayerController(IPlayer player, INetwork network, byte batId, ushort skinId) {
            disposeToken = new ActionsToken();

            this.Player = player;

            bat = new ProxyBat(disposeToken, batId, skinId);
            batRotator = new HumanBatRotator(bat);
            innerBatRotator = new HumanInnerBatRotator(bat);
            batPositioner = new ProxyBatPositioner(disposeToken, bat);

            bat.Enable();

            batHomer = new ProxyBatHomer(disposeToken);

            Context.Eventing
                .SubscribeToEvent<P2SkinChangedEvent>(OnSkinChanged, disposeToken);

            // This subscription is not bound to the token, so Dispose removes it by hand.
            Context.Eventing.Update += OnUpdate;
            network.SubscribeTo<BatMovedMessage>(OnBatMovedMessageReceived, disposeToken);
        }

        public event Action<IBall> BallHit {
            add { ballHit += value; }
            remove { ballHit -= value; }
        }

        /// <summary>
        /// Never raised. Handlers added here are discarded.
        /// </summary>
        public event Action PreBallHit {
            add { }
            remove { }
        }

        public IBat Bat {
            get { return bat; }
        }

        public IPlayer Player { get; private set; }

        public void Dispose() {
            disposeToken.Dispose();
            Context.Eventing.Update -= OnUpdate;
        }

        public void Handle(IPlayerEvent e) {}

        /// <summary>
        /// Disables the bat and starts the homer on it. ShowBat reverses both.
        /// </summary>
        public void HideBat() {
            bat.Disable();
            batHomer.Start(bat);
        }

        public void HitBall(IBall ball) {
            ball.Sfx.HitByBat(ball.Position, ball.Rigidbody.Velocity);
            ballHit(ball);
        }

        /// <summary>
        /// Setting the flag stops later messages from stopping the homer or moving the bat while
        /// paused.
        /// </summary>
        public void Pause() {
            ignoreMovements = true;
            HideBat();
        }

        public void Reset() {}

        /// <summary>
        /// ShowBat also clears the flag, so both steps lift the movement block.
        /// </summary>
        public void Resume() {
            ignoreMovements = false;
            ShowBat();
        }

        public void ResumeVisual() {}

        public void SetBall(IBall ball) {}

        public void ShowBat() {
            ignoreMovements = false;
            bat.Enable();
            batHomer.Stop();
        }

        void OnBatMovedMessageReceived(BatMovedMessage msg) {
            if (ignoreMovements)
                return;

            // An enabled message makes the bat fully opaque, stops the homer and places the bat. A
            // disabled message fades the bat to half alpha and hands it to the homer.
            if (msg.Enabled) {
                bat.SetAlpha(1f);
                batHomer.Stop();
                Bat.Position = msg.Position.MirrorHorizontally();
            }
            else {
                bat.SetAlpha(0.5f);
                batHomer.Start(bat);
            }

            // The positioner sees every accepted message, enabled or not. Messages dropped while
            // ignoring never reach it.
            batPositioner.MessageReceived(msg);
        }

        void OnSkinChanged(P2SkinChangedEvent e) {
            bat.ChangeSkinTo(e.SkinId);
        }

        /// <summary>
        /// Runs on each update tick to rotate the outer and inner bat.
        /// </summary>
        void OnUpdate() {
            batRotator.Move();
            innerBatRotator.Move();
        }
    }
}
