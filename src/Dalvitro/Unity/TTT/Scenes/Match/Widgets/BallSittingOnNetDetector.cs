/*
 * Watches a ball on every update and nudges it off the net when it comes to rest there, giving it
 * a Z speed of 0.5 in its direction of travel. The constructor subscribes to
 * Context.Eventing.Update and Dispose unsubscribes. The handler also disposes itself once the ball
 * is null or no longer exists. Pause only skips the work; the subscription stays.
 */
using System;
using Dalvitro.Unity.Extensions;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Widgets
{
    public class BallSittingOnNetDetector:IDisposable
    {
        private readonly IBall ball;
        private int direction;
        private bool paused;

        public BallSittingOnNetDetector(IBall ball)
        {
            this.ball = ball;

            Context.Eventing.Update += OnUpdate;
        }

        public void Dispose()
        {
            Context.Eventing.Update -= OnUpdate;
        }

        public void Pause()
        {
            paused = true;
        }

        public void Resume()
        {
            paused = false;
        }

        private void OnUpdate()
        {
            if (paused) return;

            if (ball == null || !ball.StillExists)
            {
                Dispose();
                return;
            }

            var velocity = ball.Rigidbody.Velocity;
            // A zero Z sign falls back to -1. For example, a Z velocity of 0.03 gives direction 1,
            // so a ball that passes the checks below gets a Z velocity of 0.5.
            direction = velocity.z.Sign() == 0 ? -1 : velocity.z.Sign();

            //on net
            if(!ball.Z.Between(-0.104f, 0.104f)) return;
            if(!ball.Y.Between(2.85f, 3.15f)) return;
            if(velocity.x.Abs() > 0.05f || velocity.z.Abs() > 0.05f) return;

            ball.Rigidbody.Velocity = velocity.SetZ(0.5f*direction);
        }
    }
}
