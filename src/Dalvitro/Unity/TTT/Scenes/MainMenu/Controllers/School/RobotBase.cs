/*
 * Abstract ball-firing robot. While running and subscribed to the frame update, it asks a
 * RobotModel each frame whether to fire, where to aim and how far to turn its head. Each fired
 * ball is created at the model's start position, tweened to the fire position, and launched 0.45 s
 * later with the model's current target and velocity. Launched balls are disposed when their
 * lifespan ends, or 3 s after a bat return, and Pause disposes all of them at once. The robot,
 * head, colliders and model fields are not assigned here, so a derived class must set them before
 * the animation, firing or control-panel members are used.
 */
namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers.School {
    using System;
    using System.Collections.Generic;
    using Dalvitro.Unity.Chains;
    using Dalvitro.Unity.Extensions;
    using Dalvitro.Unity.TTT.Audio;
    using static Dalvitro.Unity.TTT.Audio.Sfx;
    using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
    using Ball = Dalvitro.Unity.TTT.Scenes.Match.Widgets.Ball;
    using Dalvitro.Unity.Widgets;
    using UnityEngine;

    public abstract class RobotBase : IDisposable {
        /// <summary>
        /// Balls returned by a bat. Each is disposed 3 s after its first return unless Pause has
        /// already cleared the list.
        /// </summary>
        private readonly List<IBall> hitBalls;
        /// <summary>
        /// Launched balls not yet returned. Each is disposed when the model's lifespan for it runs
        /// out.
        /// </summary>
        private readonly List<IBall> trackedBalls;
        /// <summary>
        /// Passed unchanged, including null, to every sound effect the robot creates.
        /// </summary>
        private readonly float? volumeMultiplier;

        protected IInstance colliders;
        protected readonly IRobotControlPanel controlPanel;
        protected IInstance head;
        protected RobotModel model;

        protected IInstance robot;
        private bool running;
        private ISoundEffect runningSound;
        private ISoundEffect startSound;

        private event Action ballFired = () => { };
        private event Action<float> headRotated = (a) => { };

        public event Action BallFired {
            add {
                ballFired += value;
            }
            remove {
                ballFired -= value;
            }
        }

        public event Action<float> HeadRotated {
            add {
                headRotated += value;
            }
            remove {
                headRotated -= value;
            }
        }

        protected RobotBase(IRobotControlPanel controlPanel, float? volumeMultiplier = null) {
            this.controlPanel = controlPanel;
            this.volumeMultiplier = volumeMultiplier;

            hitBalls = new List<IBall>();
            trackedBalls = new List<IBall>();
        }

        /// <summary>
        /// Reads and writes the model's panel, so a new panel changes aim, speed and timing from
        /// the next frame.
        /// </summary>
        public IRobotControlPanel ControlPanel {
            get {
                return model.ControlPanel;
            }
            set {
                model.ControlPanel = value;
            }
        }

        /// <summary>
        /// With no default clip, onComplete runs at once, so callers always get their continuation.
        /// </summary>
        public void AnimateIn(Action onComplete = null) {
            if (robot.Animation.HasDefaultClip) {
                robot.Animation.DefaultClip.Play(0, onComplete);
            }
            else if (onComplete != null) {
                onComplete();
            }
        }

        /// <summary>
        /// Lifts the robot to a height of 13 over 0.5 s, accelerating, after the optional delay.
        /// </summary>
        public void AnimateOut(Action onComplete = null, float? delay = null) {
            robot.MoveTo(delay: delay, time: 0.5f, easeType: iTween.EaseType.easeInQuad, y: 13f, onComplete: onComplete);
        }

        /// <summary>
        /// Snaps to the origin first, so the 0.8 s linear rise always starts from the same place.
        /// </summary>
        public void AnimateUp(Action onComplete = null) {
            robot.SetPosition(0, 0, 0);
            robot.MoveTo(easeType: iTween.EaseType.linear, time: 0.8f, y: 2.503926f, onComplete: onComplete);
        }

        /// <summary>
        /// Does nothing unless already running. It pairs with StartTheMotor, which sets running but
        /// leaves the frame update unsubscribed.
        /// </summary>
        public void BeginFiring() {
            if (!running) {
                return;
            }

            Context.Eventing.Update += OnUpdate;
        }

        /// <summary>
        /// Without the include-inactive flag, only active children are found and switched off.
        /// </summary>
        public void Disable() {
            robot.Disable();
            robot.GameObject.GetComponentsInChildren<Transform>().ForEach(t => t.gameObject.active = false);
        }

        public void Enable() {
            robot.Enable();
            // Passing true finds the children that Disable deactivated, so they can be switched
            // back on.
            robot.GameObject.GetComponentsInChildren<Transform>(true).ForEach(t => t.gameObject.active = true);
            // Clears any animation or tween still in progress, so the robot is not left
            // mid-motion.
            robot.Animation.Stop();
            robot.StopAllTweens();
        }

        /// <summary>
        /// Stops the update first so no ball is fired during teardown. OnDispose runs last, after
        /// the shared parts are disposed.
        /// </summary>
        public void Dispose() {
            running = false;
            Context.Eventing.Update -= OnUpdate;

            runningSound.DisposeIfNotNull();
            startSound.DisposeIfNotNull();

            colliders.DisposeIfNotNull();
            robot.DisposeIfNotNull();

            OnDispose();
        }

        public abstract void Load(IInstance parent);

        /// <summary>
        /// Both lists are emptied, so pending lifespan and post-hit timers later find their ball
        /// missing and do nothing.
        /// </summary>
        public void Pause() {
            running = false;
            Context.Eventing.Update -= OnUpdate;

            foreach (var b in trackedBalls) {
                b.DisposeIfNotNull();
            }

            foreach (var b in hitBalls) {
                b.DisposeIfNotNull();
            }

            trackedBalls.Clear();
            hitBalls.Clear();
        }

        /// <summary>
        /// Stop resets the model and turns the head back to neutral, the sounds are silenced, and
        /// then the derived class's hook runs.
        /// </summary>
        public void PowerDown() {
            Stop();
            StopSounds();
            OnPowerDown();
        }

        /// <summary>
        /// Keeps the model's sweep position and direction and resets only its fire timer. With no
        /// delay, the timer is already full, so a ball fires on the first update.
        /// </summary>
        public void Resume() {
            if (running) {
                return;
            }

            running = true;
            model.ResetTime(0);
            Context.Eventing.Update += OnUpdate;
        }

        /// <summary>
        /// delay is the wait before the first ball. With Frequency 100 the period is 1.2 s, so
        /// Start(0.5) fires after about 0.5 s and then every 1.2 s.
        /// </summary>
        public void Start(float delay = 0) {
            if (running) {
                return;
            }

            running = true;
            model.Reset(delay);
            Context.Eventing.Update += OnUpdate;
        }

        /// <summary>
        /// Readies the model and plays the startup sound then the running sound. Firing waits for
        /// BeginFiring.
        /// </summary>
        public void StartTheMotor() {
            if(running) {
                return;
            }

            running = true;
            model.Reset(0);
            StartMotorSoundEffects();
        }

        public void Stop() {
            running = false;
            Context.Eventing.Update -= OnUpdate;
            model.Reset(0);
            // The head returns to zero rotation after 0.6 s, over 0.7 s.
            head.RotateTo(delay: 0.6f, easeType: iTween.EaseType.linear, time: 0.7f, x: 0, y: 0, z: 0);
        }

        public void StopSounds() {
            if (runningSound != null) {
                runningSound.Stop();
            }

            if (startSound != null) {
                startSound.Stop();
            }
        }

        protected abstract void AnimateHeadElevation();

        protected virtual void OnPowerDown() { }

        protected abstract void OnDispose();

        /// <summary>
        /// The ball is made kinematic so physics does not fight the 0.3 s tween to the fire
        /// position.
        /// </summary>
        private void AnimateBallIntoPosition(IBall ball, Vector3 ballFirePos) {
            Effects.RobotBallFire(head, volumeMultiplier).Play();
            ball.Rigidbody.IsKinematic = true;
            ball.MoveTo(time: 0.3f, easeType: iTween.EaseType.linear, position: ballFirePos);
        }

        /// <summary>
        /// A repeat report is ignored. Moving the ball from the tracked list to the hit list stops
        /// its lifespan timer from disposing it, and the 3 s timer takes over.
        /// </summary>
        private void BallHitByBat(IBall ball) {
            if (hitBalls.Contains(ball)) {
                return;
            }

            trackedBalls.Remove(ball);
            hitBalls.Add(ball);

            Wait.For(3).Then(() => {
                if (hitBalls.Contains(ball)) {
                    hitBalls.Remove(ball);
                    ball.DisposeIfNotNull();
                }
            });
        }

        private void LaunchBall(Vector3 targetPos, Vector3 velocity, Ball ball) {
            // Physics is switched back on before the velocity is set. Strike position, target and
            // launch velocity are recorded on the ball, and then the panel and BallFired
            // subscribers are notified.
            ball.Rigidbody.IsKinematic = false;
            ball.Rigidbody.Velocity = velocity;
            ball.StrikePosition = ball.Position;
            ball.TargetPosition = targetPos;
            ball.LaunchVelocity = ball.Rigidbody.Velocity;

            ControlPanel.OnBallFired();
            ballFired();

            // 0.15 s after launch the ball is marked as hit by bat if it still exists. This stroke
            // is the robot's own, not a return, so the ball stays tracked for its lifespan.
            Wait.For(0.15f).Then(() => {
                if (ball.StillExists) {
                    ball.HitByBat -= BallHitByBat;
                    ball.OnHitByBat();
                    ball.HitByBat += BallHitByBat;
                }
            });
        }

        private void OnUpdate() {
            // The model updates first, so the fire decision, head elevation and head angle all use
            // this frame's values.
            model.Update();

            if (model.ShouldFireBall) {
                PrepareBallAndFire(model.GetNewBallId(), model.BallStartPosition);
            }

            AnimateHeadElevation();
            RotateHead(model.HeadRotation);
        }

        private void PrepareBallAndFire(int ballId, Vector3 ballStartPos) {
            var ball = new Ball(Ball.Colour.Red, "Ball" + ballId, ballId, ballStartPos);
            // While parented to the robot during the 0.45 s wind-up, the ball moves with it.
            ball.Parent = robot;
            ball.HitByBat += BallHitByBat;

            AnimateBallIntoPosition(ball, model.BallFirePosition);
            Wait.For(0.45f).Then(() => {
                // If Stop or Pause ran during the wind-up, the ball is discarded instead of
                // launched.
                if (!running) {
                    ball.DisposeIfNotNull();
                    return;
                }

                // Unparented before launch so physics moves it freely. Target and velocity are
                // read now, at launch, not when the ball was made.
                ball.Parent = null;
                ScheduleBallForDisposal(ball, model.BallsLifeSpan);
                TemporarilyDisableTheBallsColliderToClearTheRobotCollider(ball);
                LaunchBall(model.Target, model.Velocity, ball);
            });
        }

        private void RotateHead(float Yr) {
            // Only the yaw is replaced, so the elevation set by AnimateHeadElevation is kept.
            head.LocalRotation = head.LocalRotation.eulerAngles.SetY(Yr).ToQuaternion();
            headRotated(Yr);
        }

        private void ScheduleBallForDisposal(IBall ball, float timeToLive) {
            trackedBalls.Add(ball);

            Wait.For(timeToLive).Then(() => {
                if (trackedBalls.Contains(ball)) {
                    trackedBalls.Remove(ball);
                    ball.DisposeIfNotNull();
                }
            });
        }

        private void StartMotorSoundEffects() {
            // Earlier effects are disposed first, so repeated motor starts do not stack sounds.
            startSound.DisposeIfNotNull();
            runningSound.DisposeIfNotNull();

            startSound = Effects.RobotStartup(head, volumeMultiplier);
            runningSound = Effects.RobotBackground(head, volumeMultiplier);

            startSound.Play();
            startSound.Completed += (se) => {
                runningSound.Play();
            };
        }

        /// <summary>
        /// The ball's collider is off for the first 0.1 s after release and is switched back on
        /// only if the ball still exists.
        /// </summary>
        private void TemporarilyDisableTheBallsColliderToClearTheRobotCollider(IBall ball) {
            ball.GameObject.GetComponent<Collider>().enabled = false;
            Wait.For(0.1f).Then(() => {
                if (ball.StillExists) {
                    ball.GameObject.GetComponent<Collider>().enabled = true;
                }
            });
        }
    }
}
