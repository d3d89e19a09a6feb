/*
 * Sets the ball material's render queue so the ball draws in front of or behind the two bats and
 * the net, based on its z position and direction of travel. OnUpdate runs on each
 * Context.Eventing.Update event; it is subscribed at construction, removed by Pause and Dispose,
 * and restored by Resume. BallHitByBat fixes the queue and sets skipUpdate, which stops OnUpdate
 * from changing it until BallCrossedNet, Reset or the Ball setter clears the flag.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers
{
    using System;
    using Dalvitro.Unity.Extensions;
    using Widgets;

    public class InGameBallDrawOrderAdapter : IDisposable
    {
        private readonly IBat farSideBat;
        private readonly IBat nearSideBat;

        private IBall ball;
        private bool paused;
        private bool skipUpdate;

        public InGameBallDrawOrderAdapter(IBall ball, IBat nearSideBat, IBat farSideBat)
        {
            this.ball = ball;
            this.nearSideBat = nearSideBat;
            this.farSideBat = farSideBat;

            Subscribe();
        }

        public IBall Ball
        {
            set
            {
                skipUpdate = false;
                ball = value;
            }
        }

        private int BallRenderQueue
        {
            set
            {
                // Changes sharedMaterial, so every renderer using that material is affected.
                ball.GameObject.GetComponent<UnityEngine.Renderer>().sharedMaterial.renderQueue = value;    
            }
        }

        public void Dispose()
        {
            Unsubscribe();
        }

        public void Pause()
        {
            // The guard stops a double unsubscribe, and the guard in Resume stops OnUpdate from
            // being added twice.
            if (paused) return;

            paused = true;
            
            Unsubscribe();
        }

        public void Reset()
        {
            skipUpdate = false;
        }

        public void Resume()
        {
            if (!paused) return;

            paused = false;
            
            Subscribe();
        }

        public void BallCrossedNet()
        {
            skipUpdate = false;

            OnUpdate();
        }

        public void BallHitByBat(IBat bat)
        {
            // Any bat that is not the near-side instance, null included, takes the far-side
            // branch.
            if (ReferenceEquals(bat, nearSideBat))
            {
                BallRenderQueue = DrawBallBehind(nearSideBat);
            }
            else
            {
                BallRenderQueue = DrawBallInFrontOf(farSideBat);
            }

            // Holds the queue set above until the ball crosses the net.
            skipUpdate = true;
        }

        private static int DrawBallBehind(IBat bat)
        {
            // Unity draws lower queues first, so a bat at 3000 puts the ball at 2999, behind the
            // bat.
            return bat.RenderQueue - 1;
        }

        private static int DrawBallInFrontOf(IBat bat)
        {
            return bat.RenderQueue + 1;
        }

        private void OnUpdate()
        {
            if (skipUpdate) return;

            if (ball == null || !ball.StillExists)
            {
                return;
            }

            if (farSideBat == null || !farSideBat.StillExists)
            {
                return;
            }

            if (nearSideBat == null || !nearSideBat.StillExists)
            {
                return;
            }

            //  Ball is on near side of net
            if (ball.Z < nearSideBat.Z - 0.1f && ball.Rigidbody.Velocity.z.Sign() == 1)
            {
                // Reached when the ball is more than 0.1 short of the near bat and moving toward
                // positive z.
                BallRenderQueue = DrawBallBehind(nearSideBat);
                return;
            }

            // The ball is past the far bat and out of its range, even with a 0.1 margin.
            if (ball.Z > farSideBat.Z && !farSideBat.IsInRange(ball.Z + 0.1f))
            {
                BallRenderQueue = DrawBallBehind(farSideBat);
                return;
            }

            if (ball.Rigidbody.Velocity.z.Sign() != 1)
            {
                // With a negative z, the ball draws just after the net; otherwise it draws in
                // front of the far bat.
                BallRenderQueue = ball.Z < 0f ? (RenderQueue.NetAssembly + 1) : DrawBallInFrontOf(farSideBat);
                return;
            }

            // When moving toward positive z, the ball draws over the net while z is below zero and
            // under it otherwise.
            BallRenderQueue = ball.Z < 0f ? (RenderQueue.NetAssembly + 1) : (RenderQueue.NetAssembly - 1);
        }

        private void Subscribe()
        {
            Context.Eventing.Update += OnUpdate;
        }

        private void Unsubscribe()
        {
            Context.Eventing.Update -= OnUpdate;
        }
    }
}
