/*
 * Watches a ball every frame and nudges it out of an enlarged box around the object named Net when
 * it stays inside too long. The constructor subscribes to the dispatcher's update event and
 * Dispose unsubscribes. Pause and Resume only gate the per-frame check. The net bounds are looked
 * up lazily and cached once found.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class BallNetEscape : IDisposable
    {
        private readonly Ball ball;
        private bool isPaused;
        private Bounds? netBounds;
        private int framesInsideNet;

        public BallNetEscape(Ball ball)
        {
            this.ball = ball;
            App.Dispatcher.Updated += OnUpdate;
        }

        public void Dispose()
        {
            App.Dispatcher.Updated -= OnUpdate;
        }

        public void Pause()
        {
            isPaused = true;
        }

        public void Resume()
        {
            isPaused = false;
        }

        private void OnUpdate()
        {
            if (isPaused)
                return;

            // A missing or inactive ball ends the watcher by unsubscribing it.
            if (ball == null || !ball.IsActive)
            {
                Dispose();
                return;
            }

            if (!netBounds.HasValue)
            {
                var net = GameObject.Find("Net");
                if (net == null)
                    return;

                var collider = net.GetComponent<BoxCollider>();
                if (collider == null)
                    return;

                var bounds = collider.bounds;
                // Each dimension is scaled by 1.5 around the same center, so a collider 2 units
                // wide gives a test box 3 units wide.
                netBounds = new Bounds(bounds.center, VectorUtility.Map(bounds.size, value => value * 1.5f));
            }

            var isInsideNet = netBounds.Value.Contains(ball.Position);
            framesInsideNet = isInsideNet ? framesInsideNet + 1 : 0;
            // The counter resets on any frame spent outside the box, so the nudge fires on the
            // eleventh consecutive frame inside.
            if (framesInsideNet <= 10)
                return;

            var direction = GetEscapeDirection();
            framesInsideNet = 0;
            ball.Position = VectorUtility.Map(ball.Position, value => value + direction * 0.2f);
            ball.Body.Velocity = new Vector3(0f, -0.5f, direction * 0.5f);
        }

        private float GetEscapeDirection()
        {
            var velocity = ball.LastVelocity;
            // The ball is sent toward negative z only when its last recorded velocity had negative
            // z; no recorded velocity gives positive z.
            if (velocity.HasValue && ball.LastVelocity.Value.z < 0f)
                return -1f;

            return 1f;
        }
    }
}
