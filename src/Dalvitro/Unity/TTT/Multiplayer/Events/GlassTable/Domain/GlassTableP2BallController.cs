/*
 * Plays the opponent's ball on the local table. A GlassTableBallHitCommand from the network gives
 * the launch position, velocity and hit time. These are mirrored into this side's frame, and the
 * hit time is converted to the local clock through RemoteClock. The ball is then placed where
 * gravity would have carried it by now. When the view reports the ball hitting the glass, the
 * bounce is worked out in the mirrored frame by HalfTableBounceVelocityCalculator and mirrored
 * back. The ball is parked, kinematic and disabled, until Start enables it. Stop disables it, and
 * P2UnavailableEvent parks it again.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Multiplayer.BroadcastEvents;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Multiplayer.Match;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Commands;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.HalfTable;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Lanrimex.Core;
using Lanrimex.Unity.Core.Extensions;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.Domain
{
    public class GlassTableP2BallController : YObject
    {
        readonly Ball ball;
        /// <summary>
        /// Read once at construction, so later changes to Physics.gravity don't affect the
        /// extrapolation.
        /// </summary>
        readonly float g;
        readonly RemoteClock remoteClock;
        readonly IGlassTableView view;

        public GlassTableP2BallController(
            IDisposer disposer,
            INetwork network,
            IGlassTableView view,
            RemoteClock remoteClock)
            : base(disposer)
        {
            this.view = view;
            this.remoteClock = remoteClock;

            g = Physics.gravity.y;

            // Removed again in OnDispose.
            view.OnP2BallHitGlass += OnP2BallHitGlass;

            // The ball is disposed together with this controller.
            ball = new Ball(Ball.Colour.White)
                {
                    MaxBounciness = 0.7f,
                    Name = "P2Ball"
                }
                .DisposeWith(this);

            // This writes to sharedMaterial, so any other renderer that uses the same material
            // gets the same render queue.
            ball.GameObject.GetComponent<Renderer>().sharedMaterial.renderQueue = RenderQueue.CpuBat + 1;

            ball.Layer = Layers.P2Ball;

            ball.DisableTrailVelocityColouring();
            ball.SetAlpha(0.8f);

            SetBallDefaults();

            SubscribeTo<P2UnavailableEvent>(OnP2Unavailable);

            // The subscription is tied to this controller's lifetime.
            network.SubscribeTo<GlassTableBallHitCommand>(OnBallHitCommandReceived, this);

            if (Context.Debug.IsClonedInstance)
            {
                new FrameLogger(ball).DisposeWith(this);
            }

            // SetBallDefaults enables the ball, so it is disabled again here and stays hidden
            // until Start.
            ball.Disable();
        }

        public void Start()
        {
            ball.Enable();
        }

        public void Stop()
        {
            if (ball.StillExists)
            {
                ball.Disable();
            }
        }

        void OnBallHitCommandReceived(GlassTableBallHitCommand cmd)
        {
            Vector3 launchPos = cmd.Position.MirrorHorizontally();                 // Where the ball was launched
            Vector3 launchVelocity = cmd.Velocity.MirrorHorizontally();         // The velocity of the ball when launched horizontally
            DateTime hitTime = remoteClock.ConvertToLocal(cmd.HitTime);                 // The time the P1's bat hit the ball

            // If the converted hit time lies ahead of the local clock, the value is negative and
            // the ball is extrapolated backwards along its path.
            double timeSinceHit = (UtcClock.Now - hitTime).TotalMilliseconds;
            float realTimeSinceHit = (float) timeSinceHit/1000;

            // Initial vertical launch velocity is the same as the horizontal velocity,
            // minus that amount that would have been 'lost' during the remaining time, due to gravity
            Vector3 launchVerticalVelocity = new Vector3(launchVelocity.x, launchVelocity.y + (g * realTimeSinceHit), launchVelocity.z);

            // Uses the standard projectile step p + v·t + ½·g·t². For example, with t = 0.2 s and
            // g = -9.81, y becomes launch y + 0.2·vy − 0.1962, and vertical velocity becomes vy −
            // 1.962.
            Vector3 launchedBallPos = new Vector3(launchPos.x + launchVelocity.x * realTimeSinceHit,
                                                  launchPos.y + launchVelocity.y * realTimeSinceHit + 0.5f * g * realTimeSinceHit * realTimeSinceHit,
                                                  launchPos.z + launchVelocity.z * realTimeSinceHit);


            // Undoes the kinematic parking from SetBallDefaults so the physics takes over from the
            // extrapolated state.
            ball.Rigidbody.IsKinematic = false;
            ball.Rigidbody.UseGravity = true;

            ball.Position = launchedBallPos;
            ball.Rigidbody.Velocity = launchVerticalVelocity;

            // Both values are kept in this side's frame. OnP2BallHitGlass reads them back and
            // mirrors them again for the bounce calculation.
            ball.LaunchVelocity = launchVelocity;
            ball.StrikePosition = launchPos;
        }

        /// <summary>
        /// Requires a hit command to have been applied first, because StrikePosition.Value and
        /// LaunchVelocity.Value throw if they were never set.
        /// </summary>
        void OnP2BallHitGlass()
        {
            var tableSize = new Range2(0.65f, 0.45f);

            Vector3 newLaunchVelocity;

            Vector3 bouncePosition;

            // StrikePosition is mirrored into a local copy, so the stored value stays on this side
            // for every later glass hit.
            Vector3 strikePosition = ball.StrikePosition.Value.MirrorHorizontally();

            newLaunchVelocity = HalfTableBounceVelocityCalculator.Calculate(out bouncePosition,
                                                                            tableSize,
                                                                            strikePosition,
                                                                            ball.Position.MirrorHorizontally(),
                                                                            ball.Rigidbody.Velocity.MirrorHorizontally(),
                                                                            ball.LaunchVelocity.Value.MirrorHorizontally());

            // The bounce velocity comes back in the mirrored frame and is converted to this side
            // before it is applied.
            ball.Rigidbody.Velocity = newLaunchVelocity.MirrorHorizontally();
            // The bounce replaces any spin target with the new bounce position as the ball's
            // target.
            ball.SpinTargetPosition = null;

            ball.TargetPosition = bouncePosition.MirrorHorizontally();
        }

        /// <summary>
        /// Re-parks the ball. SetBallDefaults also enables it, even if Stop had disabled it.
        /// </summary>
        void OnP2Unavailable(P2UnavailableEvent e)
        {
            SetBallDefaults();
        }

        /// <summary>
        /// Parks the ball as a kinematic body at a fixed position.
        /// </summary>
        void SetBallDefaults()
        {
            ball.Enable();
            ball.Rigidbody.IsKinematic = true;
            ball.Position = new Vector3(0, 3.5f, 5);
        }

        protected override void OnDispose()
        {
            base.OnDispose();
            view.OnP2BallHitGlass -= OnP2BallHitGlass;
        }
    }
}
