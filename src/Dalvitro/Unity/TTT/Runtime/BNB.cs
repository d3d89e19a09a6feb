/*
 * Watches one FJD ball on every BD.AD.JC tick and, while not paused, sets ball.WL.BB from
 * LK.JB(velocity, ±0.5) when GM and FM lie within fixed ranges and the x and z velocity parts are
 * small. DB pauses and EB resumes, and the handler detaches itself once the ball is null or its CM
 * is false.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using System;
    using UnityEngine;

    public sealed class BNB : IDisposable
    {
        private readonly FJD ball;
        private int direction;
        private bool paused;

        public BNB(FJD ball)
        {
            this.ball = ball;

            BD.AD.JC += this.OnUpdate;
        }

        public void Dispose()
        {
            BD.AD.JC -= this.OnUpdate;
        }

        public void DB()
        {
            paused = true;
        }

        public void EB()
        {
            paused = false;
        }

        private void OnUpdate()
        {
            if (paused)
            {
                return;
            }

            if (ball == null || !ball.CM)
            {
                Dispose();
                return;
            }

            Vector3 velocity = ball.WL.BB;
            // A zero from GK.RB becomes -1, so the factor given to LK.JB is never zero. direction
            // is updated on every unpaused tick, even when a later check returns.
            direction = GK.RB(velocity.z) == 0 ? -1 : GK.RB(velocity.z);

            if (GK.BB(ball.GM, -0.104f, 0.104f) == false)
            {
                return;
            }

            if (GK.BB(ball.FM, 2.85f, 3.15f) == false)
            {
                return;
            }

            if (GK.AB(velocity.x) > 0.05f || GK.AB(velocity.z) > 0.05f)
            {
                return;
            }

            ball.WL.BB = LK.JB(velocity, 0.5f * direction);
        }
    }
}
