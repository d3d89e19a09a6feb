/*
 * On the host, this represents a remote human player whose bat is moved from outside through
 * MoveBat, ShowBat and HideBat. Player events go to a behaviour proxy. The behaviour's state
 * changes become byte codes raised through StateChanged, and code 5 first raises Serving. HitBall
 * needs SetBall to have run: it plays the hit sound, reports BallIsHit to the behaviour and raises
 * BallHit. Visibility changes use alpha and the homer, and the bat stays enabled.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Match.Proxies {
    using System;
    using Dalvitro.Unity.Extensions;
    using Dalvitro.Unity.TTT.BroadcastEvents;
    using Dalvitro.Unity.TTT.Multiplayer.Events.Common;
    using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
    using Dalvitro.Unity.TTT.Scenes.Match.Controllers.Human;
    using Dalvitro.Unity.TTT.Scenes.Match.Models;
    using Dalvitro.Unity.TTT.Scenes.Match.Models.Behaviours.Events;
    using Dalvitro.Unity.TTT.Scenes.Match.Models.Behaviours.Human;
    using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
    using Dalvitro.Unity.Widgets;
    using UnityEngine;

    public class HostPoxyHumanPlayerController : IHostProxyPlayerController {
        readonly ProxyBat bat;
        readonly ProxyBatHomer batHomer;
        readonly HumanBatRotator batRotator;
        readonly HumanMatchBehaviourProxy behaviour;
        readonly ActionsToken disposeToken;
        readonly HumanInnerBatRotator innerBatRotator;
        readonly ProxyPlayer player;

        /// <summary>
        /// Null until SetBall runs. HitBall dereferences it without checking.
        /// </summary>
        IBall ball;
        /// <summary>
        /// These delegates start as no-ops so that they can be invoked with no subscribers.
        /// </summary>
        Action<IBall> ballHit = _ => { };
        Action serving = () => { };
        Action<byte> stateChanged = _ => { };

        public HostPoxyHumanPlayerController(ProxyPlayer player, byte batId, ushort skinId) {
            this.player = player;
            this.disposeToken = new ActionsToken();
            bat = new ProxyBat(disposeToken, batId, skinId);
            batRotator = new HumanBatRotator(bat);
            innerBatRotator = new HumanInnerBatRotator(bat);
            bat.Enable();
            behaviour = new HumanMatchBehaviourProxy();
            behaviour.EnteringNewState += OnEnteringNewState;
            batHomer = new ProxyBatHomer(disposeToken);
            Context.Eventing
                .SubscribeToEvent<P2SkinChangedEvent>(OnSkinChanged, disposeToken);
            // This subscription is not bound to the token, so Dispose removes it by hand.
            Context.Eventing.Update += OnUpdate;
        }

        public event Action<IBall> BallHit {
            add { ballHit += value; }
            remove { ballHit -= value; }
        }

        /// <summary>
        /// Never raised. Adds and removes are ignored.
        /// </summary>
        public event Action PreBallHit {
            add { }
            remove { }
        }

        public event Action Serving {
            add { serving += value; }
            remove { serving -= value; }
        }

        public event Action<byte> StateChanged {
            add { stateChanged += value; }
            remove { stateChanged -= value; }
        }

        public IBat Bat {
            get { return bat; }
        }

        public IPlayer Player {
            get { return player; }
        }

        public void Dispose() {
            Context.Eventing.Update -= OnUpdate;
            disposeToken.Dispose();
        }

        public void Handle(IPlayerEvent @event) {
            behaviour.Handle(@event);
        }

        /// <summary>
        /// The bat stays enabled and is only faded to half alpha while the homer runs.
        /// </summary>
        public void HideBat() {
            bat.SetAlpha(0.5f);
            batHomer.Start(bat);
        }

        /// <summary>
        /// The sound uses the ball's current position and velocity. Then the behaviour learns of
        /// the hit, and then BallHit subscribers run.
        /// </summary>
        public void HitBall() {
            ball.Sfx.HitByBat(ball.Position, ball.Rigidbody.Velocity);
            Handle(new BallIsHit());
            ballHit(ball);
        }

        /// <summary>
        /// Sets the position as given. The wrapper controller mirrors it before calling.
        /// </summary>
        public void MoveBat(Vector3 position) {
            bat.Position = position;
        }

        /// <summary>
        /// Clears the behaviour's state. Reset and Resume do nothing here.
        /// </summary>
        public void Pause() {
            behaviour.Reset();
        }

        public void Reset() {}

        public void Resume() {}

        public void ResumeVisual() {}

        public void SetBall(IBall ball) {
            this.ball = ball;
        }

        public void ShowBat() {
            bat.SetAlpha(1f);
            batHomer.Stop();
        }

        /// <summary>
        /// HumanStates maps the name pair to a byte. A pair that maps to 5 raises Serving and then
        /// StateChanged(5). Any other code raises only StateChanged.
        /// </summary>
        void OnEnteringNewState(string behaviour, string state) {
            var code = HumanStates.GetCode(behaviour, state);

            if (code == 5) {
                serving();
            }

            stateChanged(code);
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
