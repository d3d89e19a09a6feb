/*
 * Keeps the guest's copy of the ball in step with the host during a networked match.
 * GuestBallFlightSimulator is a state machine with waiting, serving, receiving and rallying
 * states. Pause, Player1Serving and Player2Serving switch states directly, while BallHitByPlayer1,
 * LetServe, PointComplete, incoming BallFlightSimMessage packets and each network collect-data
 * tick are passed to whichever state is current. The states call back through
 * IGuestBallFlightSimStateMachine to send the local ball to the host or to overwrite it with host
 * data. While rallying, that host data is extrapolated for network lag and blended toward the
 * local motion.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Messages;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.Human.Shots;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using UnityEngine;
using Lanrimex.Core;
using Lanrimex.Unity.Core.Extensions;

namespace Dalvitro.Unity.TTT.Multiplayer.Match.GuestBallFlight
{
    public class GuestBallFlightSimulator : IGuestBallFlightSimStateMachine, IDisposable
    {
        private readonly IBall                     ball;
        private readonly ActionsToken              disposeToken;
        private readonly GuestFlightSimState       rallying;
        private readonly GuestFlightSimState       receiving;
        private readonly RemoteClock               remoteClock;
        private readonly GuestFlightSimState       serving;
        private readonly INetwork                  network;
        private readonly GuestFlightSimState       waiting;

        /// <summary>
        /// Current state. It is never null because it starts as waiting, and only TransitionTo
        /// replaces it.
        /// </summary>
        private GuestFlightSimState state;
        /// <summary>
        /// Starts as an empty delegate so BallHitByHost can call Invoke without a null check.
        /// Subscribers removed through the event cannot remove this private no-op.
        /// </summary>
        private Action             ballHitByPlayer2 = () => {};

        public event Action BallHitByPlayer2
        {
            add => ballHitByPlayer2 += value;
            remove => ballHitByPlayer2 -= value;
        }

        public GuestBallFlightSimulator(INetwork network, IBall ball, RemoteClock remoteClock)
        {
            this.network = network;
            this.ball = ball;
            this.remoteClock = remoteClock;

            disposeToken = new ActionsToken();

            // One context object is shared by all four states. The hit count, the sending flag and
            // the absolute-update flag therefore carry over from one state to the next.
            var ctx = new GuestBallFlightSimContext();
            rallying = new GuestRallyingFlightSimState(this, ctx);
            receiving = new GuestReceivingFlightSimState(this, ctx);
            serving = new GuestServingFlightSimState(this, ctx);
            waiting = new GuestWaitingFlightSimState(this, ctx);
            // Waiting is entered before the subscriptions below are made. The first message or
            // tick therefore reaches a state whose Enter has already run.
            state = waiting;
            state.Enter();
            
            // Both subscriptions are registered against disposeToken, which Dispose disposes.
            network.SubscribeToCollectData(OnSessionCollectData, disposeToken);
            network.SubscribeTo<BallFlightSimMessage>(OnBallFlightSimMessageReceived, disposeToken);
        }

        public void BallHitByPlayer1()
        {
            // The local player's hit. The rallying state raises the shared hit count and starts
            // streaming the ball to the host.
            state.BallHitByGuest();
        }

        public void Dispose()
        {
            disposeToken.Dispose();
        }

        public void LetServe()
        {
            // Same call as PointComplete. The rallying and receiving states answer RallyComplete
            // by moving to waiting, and the base state ignores it.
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
            // The opponent serves, so the guest waits in the receiving state for the host's serve
            // hit.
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
            // The state sends only while the context's CollectingData flag is set.
            state.SessionRequestDataCollection();
        }

        private void TransitionTo(GuestFlightSimState newState)
        {
            // Leave runs on the old state before Enter on the new one. For example, rallying
            // clears its last host count and stops sending before receiving resets the hit count
            // to 0.
            state.Leave();
            state = newState;
            state.Enter();
        }

        // ===============================================================
        // INTERFACE - IGuestBallFlightSimStateMachine
        // ===============================================================

        void IGuestBallFlightSimStateMachine.BallHitByHost()
        {
            ballHitByPlayer2.Invoke();
        }

        float IGuestBallFlightSimStateMachine.CalculateSmoothingFactorAlpha(DateTime hostTime, DateTime now)
        {
            // Returns a fixed 0.1 whatever the two times are. Each smoothed rally update therefore
            // moves the ball a tenth of the way toward the extrapolated host state.
            return 0.1f;
        }

        void IGuestBallFlightSimStateMachine.SendBallFlightSimToHost(ushort hitCount)
        {
            // Packs the local ball into a message stamped with the current UTC time. A null target
            // or launch vector is sent as zero, and a null strike position as (0, 0, 1.5).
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

        void IGuestBallFlightSimStateMachine.SetBallServiceTopSpinnerWithDataFromHost(BallFlightSimMessage msg)
        {
            // A top spin power for which RoughlyEquals(0, 5) holds leaves the ball's current
            // spinner in place.
            if (msg.TopSpinPower.RoughlyEquals(0, 5))
                return;

            ball.SetTopSpinner(new TossedServiceTopSpinner(1, msg.TopSpinPower));
        }

        void IGuestBallFlightSimStateMachine.SetBallTopSpinnerWithDataFromHost(BallFlightSimMessage msg)
        {
            ball.SetTopSpinner(new MultiplayerTopSpinner(msg.TopSpinPower, 1, false));
        }

        void IGuestBallFlightSimStateMachine.TransitionTo_Rallying()
        {
            TransitionTo(rallying);
        }

        void IGuestBallFlightSimStateMachine.TransitionTo_Waiting()
        {
            TransitionTo(waiting);
        }

        void IGuestBallFlightSimStateMachine.UpdateBallWithDataFromHostForRallying(
            BallFlightSimMessage msg,
            float                alpha)
        {
            // Reads the local position and velocity before anything is written, projects the
            // host's reported state forward by the lag, blends from local toward it by alpha, then
            // writes the result. Example: alpha 0.1, local x 0 and extrapolated x 1 give x 0.1,
            // while alpha 1 snaps to the extrapolated state.
            var startingPos = ball.Position;
            var startingVel = ball.Rigidbody.Velocity;
            Extrapolate(msg, out var targetVel, out var targetPos);
            Blend(alpha, startingPos, startingVel, targetPos, targetVel, out var pos, out var velocity);
            UpdateBallWithDataFromHost(pos, velocity, msg.Bounciness, msg);
        }

        void IGuestBallFlightSimStateMachine.UpdateBallWithDataFromHostForReceiving(BallFlightSimMessage msg)
        {
            // Receiving takes the host values through MirrorHorizontally only, with no lag
            // projection and no blending.
            UpdateBallWithDataFromHost(
                msg.Position.MirrorHorizontally(),
                msg.Velocity.MirrorHorizontally(),
                msg.Bounciness,
                msg);
        }

        // ===============================================================
        // INTERNAL
        // ===============================================================

        private void Blend(float   alpha,
                           Vector3 sp,
                           Vector3 sv,
                           Vector3 tp,
                           Vector3 tv,
                           out Vector3 bp,
                           out Vector3 bv)
        {
            // Linear interpolation: alpha 0 returns the starting values and alpha 1 returns the
            // target values.
            var dp = tp - sp;
            var dv = tv - sv;

            bp = sp + dp * alpha;
            bv = sv + dv * alpha;
        }

        private void Extrapolate(BallFlightSimMessage msg,
                                 out Vector3          ev,
                                 out Vector3          ep)
        {
            var gravity  = Physics.gravity.y;
            var hostPos  = msg.Position.MirrorHorizontally();
            var hostVel  = msg.Velocity.MirrorHorizontally();
            var localMsg = remoteClock.ConvertToLocal(msg.Time);
            // Lag in seconds between now and the message time converted to the local clock. A
            // message sent 100 ms ago gives lag 0.1.
            var lag      = (float) (UtcClock.Now - localMsg).TotalMilliseconds / 1000.0f;

            // Constant-acceleration projection with gravity on y only. With gravity -9.81, lag 0.1
            // and y velocity 2, the velocity y becomes 2 - 0.981 = 1.019 and the position y rises
            // by 0.2 - 0.049 = 0.151, while x and z move linearly.
            ev = new Vector3(hostVel.x, hostVel.y + gravity * lag, hostVel.z);
            ep = new Vector3(
                hostPos.x + hostVel.x * lag,
                hostPos.y + hostVel.y * lag + 0.5f * gravity * lag * lag,
                hostPos.z + hostVel.z * lag);
        }

        private void UpdateBallWithDataFromHost(Vector3         pos,
                                                Vector3         velocity,
                                                float?          bounciness,
                                                BallFlightSimMessage msg)
        {
            // Writes the host-derived state onto the ball. IsKinematic is cleared so the written
            // velocity drives the rigidbody, and the launch, target and strike vectors go through
            // MirrorHorizontally.
            ball.Enabled                   = msg.BallEnabled;
            ball.Position                  = pos;
            ball.Rigidbody.IsKinematic     = false;
            ball.Rigidbody.UseGravity      = msg.BallUsesGravity;
            ball.Rigidbody.Velocity        = velocity;
            ball.LaunchVelocity            = msg.LaunchVelocity.MirrorHorizontally();
            ball.TargetPosition            = msg.TargetPosition.MirrorHorizontally();
            ball.StrikePosition            = msg.StrikePosition.MirrorHorizontally();
            // A null bounciness leaves the one-time table bounciness unset. The spin target is
            // cleared on every update either way.
            if (bounciness != null) ball.SetOneTimeTableBounciness(bounciness);
            ((Ball) ball).SpinTargetPosition = null;
        }
    }
}
