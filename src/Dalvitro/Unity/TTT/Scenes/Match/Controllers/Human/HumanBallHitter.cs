/*
 * Decides whether the human bat really strikes a ball reported as close to it, and if so launches
 * the ball. BallCloseToBat checks, in order, the disable timer, the started and paused flags, that
 * the bat and ball still exist, and that the bat is moving forward. PreBatHitBall then fires, and
 * HitTheBall takes launch data from Shot, charges boost, sets up the ball and fires BatHitBall
 * with the target. Pause and Resume also hold the disable timer, so a DisableFor window does not
 * run out while paused.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.Human.Shots;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using Lanrimex.Core.Diagnostics;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.Human
{
    [Logger(LogLevels.Info, "/logs/humanBallHitter.log", aditivity: true)]
    public class HumanBallHitter
    {
        private readonly HumanBat bat;
        private readonly ReusableTimer timer;
        private bool enabled;
        private bool paused;
        private bool started;

        public HumanBallHitter(HumanBat bat)
        {
            this.bat = bat;
            this.timer = new ReusableTimer();
            // Spinner starts as a NullBallSpinner so a hit works before one is assigned; Shot has
            // no default and must be set before the first hit.
            this.Spinner = new NullBallSpinner();
            this.enabled = true;
        }

        /// <summary>
        /// Both backing delegates start as empty delegates, so they can be invoked without null
        /// checks even when nobody has subscribed.
        /// </summary>
        private Action<IBall, UnityEngine.Vector3> batHitBall = delegate { };
        private Action preBatHitBall = delegate { };

        public event Action<IBall, UnityEngine.Vector3> BatHitBall
        {
            add { this.batHitBall += value; }
            remove { this.batHitBall -= value; }
        }

        public event Action PreBatHitBall
        {
            add { this.preBatHitBall += value; }
            remove { this.preBatHitBall -= value; }
        }

        public IHumanShot Shot { private get; set; }
        public IBallSpinner Spinner { private get; set; }

        public void BallCloseToBat(IBall ball, HumanReturnShotInputData id)
        {
            if (!this.enabled)
            {
                return;
            }

            if (!started || paused)
            {
                return;
            }

            if (this.bat == null || !this.bat.StillExists || !this.bat.Enabled)
            {
                return;
            }

            if (ball == null || !ball.StillExists)
            {
                return;
            }

            if (id.OldBatPosition.z > id.BatPosition.z)
            {
                // The bat must be moving forward to actually hit the ball
                return;
            }

            preBatHitBall();
            HitTheBall(ball, id);
        }

        public void DisableFor(float t)
        {
            enabled = false;
            // The timer callback is what turns hitting back on.
            timer.Start(t, () => enabled = true);
        }

        public void Pause()
        {
            this.paused = true;
            this.timer.Pause();
        }

        public void Resume()
        {
            this.paused = false;
            this.timer.Resume();
        }

        public void Start()
        {
            this.started = true;
        }

        public void Stop()
        {
            this.started = false;
        }

        private void HitTheBall(
            IBall ball,
            HumanReturnShotInputData humanReturnShotInputData)
        {
            // Clears forces left over from the previous flight before the new velocity is
            // assigned.
            ball.ResetForces();

            var shotData = this.Shot.GetData( ball.Position, this.bat, humanReturnShotInputData);
            // Boost is spent according to the shot's displacement magnitude, and the ball is
            // flagged as boosted only while some boost remains after this shot.
            var remainingBoost = this.bat.DecrementBoostForShot(shotData.DisplacementMagnitude);
            ball.BoostApplied = remainingBoost > 0;

            ball.Rigidbody.IsKinematic = false;
            ball.Rigidbody.Velocity = shotData.VelocityVector;
            ball.LaunchVelocity = shotData.VelocityVector;
            ball.SetSpinner(this.Spinner);
            ball.SetTopSpinner(shotData.TopSpinner);
            ball.ServiceType = null;

            this.Log()
                .Debug("Ball: {0}   Old Bat: {1}   Bat: {2}   Force: {3}   PV: {4}   ({5})",
                    ball.Position.PrettyPrint(precision: 5, scale: 3),
                    humanReturnShotInputData.OldBatPosition.PrettyPrint(precision: 5, scale: 3),
                    humanReturnShotInputData.BatPosition.PrettyPrint(precision: 5, scale: 3),
                    shotData.VelocityVector.PrettyPrint(precision: 5, scale: 3),
                    ball.Rigidbody.Velocity.PrettyPrint(precision: 5, scale: 3),
                    this.Shot);

            ball.StrikePosition = ball.Position;
            ball.TargetPosition = shotData.TargetPosition;
            ball.SetOneTimeTableBounciness(shotData.BallBounciness);
            // Listeners get the ball only after its velocity, spin, positions and bounciness are
            // all set.
            this.batHitBall(ball, shotData.TargetPosition);
        }
    }
}
