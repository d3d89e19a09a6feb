/*
 * Stands in on the host for a guest's CPU player. The bat is a ProxyBat whose position is set from
 * outside through MoveBat, and two human bat rotators move it on each Eventing.Update. Player
 * events go to a CpuBehaviourProxy, whose state changes are turned into byte codes by CpuStates
 * and raised through StateChanged. Code 2 also raises Serving and, one second later, feeds
 * PositionIsReached back in. HitBall plays the hit sound, passes a BallIsHit event through Handle
 * and raises BallHit.
 */
using System;
using Dalvitro.Unity.Chains;
using static Dalvitro.Unity.Context;
using Dalvitro.Unity.TTT.Multiplayer.Events.Common;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.Human;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Models.Behaviours.Cpu;
using Dalvitro.Unity.TTT.Scenes.Match.Models.Behaviours.Events;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Multiplayer.Match.Proxies
{
    public class HostProxyCpuPlayerController : IHostProxyPlayerController
    {
        private readonly ProxyBat bat;

        private readonly HumanBatRotator batRotator;

        private readonly CpuBehaviourProxy behaviour;

        private readonly ActionsToken disposeToken;

        private readonly HumanInnerBatRotator innerBatRotator;

        private readonly ICpuPlayer player;
        private IBall ball;

        private Action<IBall> ballHit = a => { };

        private Action serving = () => { };

        private Action<byte> stateChanged = a => { };

        public HostProxyCpuPlayerController(ICpuPlayer player, int batIndex)
        {
            this.player = player;
            disposeToken = new ActionsToken();
            // The bat is created with the dispose token, so Dispose releases the bat through that
            // token.
            bat = new ProxyBat(disposeToken, batIndex, 0);
            batRotator = new HumanBatRotator(bat);
            innerBatRotator = new HumanInnerBatRotator(bat);
            bat.Enable(0f);
            behaviour = new CpuBehaviourProxy();
            behaviour.EnteringNewState += OnEnteringNewState;
            // This subscription is not tied to the token, so Dispose removes it by hand.
            Eventing.Update += OnUpdate;
        }

        #region Interface: IHostProxyPlayerController

        public event Action<IBall> BallHit
        {
            add => ballHit += value;
            remove => ballHit -= value;
        }

        public event Action PreBallHit
        {
            // Subscriptions are thrown away, so handlers attached here are never called.
            add { }
            remove { }
        }

        public event Action Serving
        {
            add => serving += value;
            remove => serving -= value;
        }

        public event Action<byte> StateChanged
        {
            add => stateChanged += value;
            remove => stateChanged -= value;
        }

        public IBat Bat => bat;

        public IPlayer Player => player;

        public void Dispose()
        {
            disposeToken.Dispose();
            Eventing.Update -= OnUpdate;
        }

        public void Handle(IPlayerEvent @event)
        {
            // The behaviour receives every event first. Umpire point-complete and game-complete
            // events then also update the character's records.
            behaviour.HandleEvent(@event);
            if (@event is UmpireSaysPointComplete)
            {
                OnPointComplete();
            }
            else if (@event is UmpireSaysGameComplete)
            {
                OnGameComplete();
            }
        }

        public void HideBat()
        {
        }

        public void HitBall()
        {
            // Needs the ball from SetBall. The sound plays first, then the behaviour sees
            // BallIsHit, then BallHit subscribers run.
            ball.Sfx.HitByBat(ball.Position, ball.Rigidbody.Velocity);
            Handle(new BallIsHit());
            ballHit(ball);
        }

        public void MoveBat(Vector3 position)
        {
            bat.Position = position;
        }

        public void Pause()
        {
            // Pausing only moves the behaviour to waiting-to-play. The bat and the rotators are
            // left untouched.
            behaviour.SwitchToWaitingToPlay();
        }

        public void Reset()
        {
        }

        public void Resume()
        {
        }

        public void ResumeVisual()
        {
        }

        public void SetBall(IBall ball)
        {
            this.ball = ball;
        }

        public void ShowBat()
        {
        }

        #endregion

        private void OnEnteringNewState(string behaviour, string state)
        {
            var code = CpuStates.GetCode(behaviour, state);
            if (code == 2)
            {
                // Serving is raised at once, and PositionIsReached reaches the behaviour one
                // second later.
                Wait.For(1f).Then(() => Handle(new PositionIsReached()));
                serving();
            }

            // Raised for every code, including 2, after Serving.
            stateChanged(code);
        }

        private void OnGameComplete()
        {
            player.Character.Attributes.RecordGameComplete();
        }

        private void OnPointComplete()
        {
            player.Character.RecordPointComplete();
        }

        private void OnUpdate()
        {
            // Both rotators move the proxy bat on every update tick until Dispose unsubscribes.
            batRotator.Move();
            innerBatRotator.Move();
        }
    }
}
