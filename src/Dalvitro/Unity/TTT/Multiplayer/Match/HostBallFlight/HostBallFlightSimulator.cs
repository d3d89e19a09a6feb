/*
 * Host-side counterpart of the guest simulator, with the same waiting, serving, receiving and
 * rallying states. Match calls switch states, and incoming messages and collect-data ticks go to
 * the current state. The states call back through IHostBallFlightSimStateMachine to send the local
 * ball to the guest or to overwrite it with guest data. Unlike the guest, the host applies
 * extrapolated rally updates at once with no blending, and always applies the message's
 * bounciness.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Messages;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.Human.Shots;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using UnityEngine;
using Lanrimex.Core;
using Lanrimex.Unity.Core.Extensions;

namespace Dalvitro.Unity.TTT.Multiplayer.Match.HostBallFlight
{
    public class HostBallFlightSimulator : IHostBallFlightSimStateMachine, IDisposable
    {
        private readonly IBall                     ball;
        private readonly ActionsToken              disposeToken;
        private readonly HostFlightSimState        rallying;
        private readonly HostFlightSimState        receiving;
        private readonly RemoteClock               remoteClock;
        private readonly HostFlightSimState        serving;
        private readonly INetwork                  network;
        private readonly HostFlightSimState        waiting;
        private          HostFlightSimState        state;
        private          Action                    ballHitByPlayer2 = () => {};

        public event Action BallHitByPlayer2
        {
            add => ballHitByPlayer2 += value;
            remove => ballHitByPlayer2 -= value;
        }

        public HostBallFlightSimulator(INetwork network, IBall ball, RemoteClock remoteClock)
        {
            this.network     = network;
            this.ball        = ball;
            this.remoteClock = remoteClock;

            disposeToken = new ActionsToken();

            // One context is shared by the four states, so anything they keep there survives
            // transitions.
            var ctx = new HostBallFlightSimContext();
            rallying  = new HostRallyingFlightSimState(this, ctx);
            receiving = new HostReceivingFlightSimState(this, ctx);
            serving   = new HostServingFlightSimState(this, ctx);
            waiting   = new HostWaitingFlightSimState(this, ctx);

            // Waiting is entered before subscribing, so the first message or tick meets a state
            // that has already been entered.
            state = waiting;
            state.Enter();

            // Both subscriptions are tied to disposeToken, which Dispose disposes.
            network.SubscribeToCollectData(OnSessionCollectData, disposeToken);
            network.SubscribeTo<BallFlightSimMessage>(OnBallFlightSimMessageReceived, disposeToken);
        }

        public void BallHitByPlayer1()
        {
            state.BallHitByHost();
        }

        public void Dispose()
        {
            disposeToken.Dispose();
        }

        public void LetServe()
        {
            // LetServe and PointComplete both pass RallyComplete to the current state.
            state.RallyComplete();
        }

        public void Pause()
        {
            TransitionTo(waiting);
        }

        public void Player1Serving()
        {
            TransitionTo(serving);
        }

        public void Player2Serving()
        {
            // The guest serves, so the host waits in the receiving state.
            TransitionTo(receiving);
        }

        public void PointComplete()
        {
            state.RallyComplete();
        }

        private void OnBallFlightSimMessageReceived(BallFlightSimMessage msg)
        {
            state.BallFlightSimMessageReceived(msg);
        }

        private void OnSessionCollectData(INetwork network)
        {
            state.SessionRequestDataCollection();
        }

        private void TransitionTo(HostFlightSimState newState)
        {
            // The old state leaves before the new one enters.
            state.Leave();
            state = newState;
            state.Enter();
        }

        // ===============================================================
        // INTERFACE - IHostBallFlightSimStateMachine
        // ===============================================================

        void IHostBallFlightSimStateMachine.BallHitByGuest()
        {
            // Called directly without a null check. The field starts as an empty delegate that
            // subscribers cannot remove.
            ballHitByPlayer2();
        }

        void IHostBallFlightSimStateMachine.SendBallFlightSimToGuest(ushort hitCount)
        {
            // A null target or launch vector is sent as zero and a null strike position as (0, 0,
            // 1.5), the same fallbacks the guest uses.
            var msg = new BallFlightSimMessage(
                UtcClock.Now,
                ball.Enabled,
                ball.Rigidbody.UseGravity,
                ball.Position,
                ball.Rigidbody.Velocity,
                hitCount,
                ball.TargetPosition ?? Vector3.zero,
                ball.StrikePosition ?? new Vector3(0, 0, 1.5f),
                ball.Bounciness,
                ball.TopSpinPower,
                ball.LaunchVelocity ?? Vector3.zero);
            network.Send(msg);
        }

        void IHostBallFlightSimStateMachine.SetBallServiceTopSpinnerWithDataFromGuest(BallFlightSimMessage msg)
        {
            // A top spin power for which RoughlyEquals(0, 5) holds keeps the current spinner.
            if (msg.TopSpinPower.RoughlyEquals(0, 5))
                return;

            ball.SetTopSpinner(new TossedServiceTopSpinner(1, msg.TopSpinPower));
        }

        void IHostBallFlightSimStateMachine.SetBallTopSpinnerWithDataFromGuest(BallFlightSimMessage msg)
        {
            ball.SetTopSpinner(new MultiplayerTopSpinner(msg.TopSpinPower, 1, false));
        }

        void IHostBallFlightSimStateMachine.TransitionTo_Rallying()
        {
            TransitionTo(rallying);
        }

        void IHostBallFlightSimStateMachine.TransitionTo_Waiting()
        {
            TransitionTo(waiting);
        }

        void IHostBallFlightSimStateMachine.UpdateBallWithDataFromGuestForRallying(BallFlightSimMessage msg)
        {
            // The guest's state is projected forward by the lag and written as is, with no
            // smoothing.
            Extrapolate(msg, out var velocity, out var pos);
            UpdateBallWithDataFromGuest(pos, velocity, msg);
        }

        void IHostBallFlightSimStateMachine.UpdateBallWithDataFromGuestForReceiving(BallFlightSimMessage msg)
        {
            // Mirrored only, with no lag correction.
            UpdateBallWithDataFromGuest(
                msg.Position.MirrorHorizontally(),
                msg.Velocity.MirrorHorizontally(),
                msg);
        }

        // ===============================================================
        // INTERNAL
        // ===============================================================

        private void Extrapolate(BallFlightSimMessage msg,
                                 out Vector3          velocity,
                                 out Vector3          pos)
        {
            var gravity  = Physics.gravity.y;
            var hostPos  = msg.Position.MirrorHorizontally();
            var hostVel  = msg.Velocity.MirrorHorizontally();
            var localMsg = remoteClock.ConvertToLocal(msg.Time);
            // Lag in seconds between now and the guest's send time on the local clock. A message
            // sent 50 ms ago gives 0.05.
            var lag      = (float) (UtcClock.Now - localMsg).TotalMilliseconds / 1000.0f;

            // Projection with gravity on y only. With gravity -9.81, lag 0.05 and y velocity 3,
            // the velocity y becomes 3 - 0.4905 = 2.5095 and the position y gains 0.15 - 0.0123 =
            // about 0.1377.
            velocity = new Vector3(hostVel.x, hostVel.y + gravity * lag, hostVel.z);
            pos = new Vector3(
                hostPos.x + hostVel.x * lag,
                hostPos.y + hostVel.y * lag + 0.5f * gravity * lag * lag,
                hostPos.z + hostVel.z * lag);
        }

        private void UpdateBallWithDataFromGuest(Vector3         pos,
                                                 Vector3         velocity,
                                                 BallFlightSimMessage msg)
        {
            // Overwrites the ball wholesale from the guest message. IsKinematic is cleared so the
            // velocity takes effect, the launch, target and strike vectors are mirrored,
            // bounciness is applied every time, and the spin target is cleared.
            ball.Enabled                   = msg.BallEnabled;
            ball.Position                  = pos;
            ball.Rigidbody.IsKinematic     = false;
            ball.Rigidbody.UseGravity      = msg.BallUsesGravity;
            ball.Rigidbody.Velocity        = velocity;
            ball.LaunchVelocity            = msg.LaunchVelocity.MirrorHorizontally();
            ball.TargetPosition            = msg.TargetPosition.MirrorHorizontally();
            ball.StrikePosition            = msg.StrikePosition.MirrorHorizontally();
            ball.SetOneTimeTableBounciness(msg.Bounciness);
            ((Ball) ball).SpinTargetPosition = null;
        }
    }
}
