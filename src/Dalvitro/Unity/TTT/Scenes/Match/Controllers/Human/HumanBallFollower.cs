/*
 * Raises and lowers the bat to meet an approaching ball and brings it back to a home height
 * afterwards. Start switches to following, after which each Move call either chases the ball's Y
 * or drifts home. Stop switches to returning and subscribes OnUpdate to the per-frame Update event
 * until the bat is near home, when OnUpdate unsubscribes itself. Dispose unsubscribes, and
 * afterwards every public method returns at once.
 */
using System;
using Dalvitro.Unity.Extensions;
using static Dalvitro.Unity.TTT.Models.SetData;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.Human
{
    public class HumanBallFollower : IDisposable
    {
        private readonly float Yhome;
        private bool disposed;
        private readonly IInstance bat;
        private readonly UpdateSubscriber update;
        private IBall ball;
        private Mode mode;
        /// <summary>
        /// Chase speed fixed for one following stretch; null means it is recomputed the next time
        /// the ball is in range.
        /// </summary>
        private float? speed;

        public HumanBallFollower(IBat bat)
        {
            this.bat = bat;
            Yhome = Dalvitro.Unity.TTT.Models.SetData.Human.Bat.StartingPosition.y;
            update = new UpdateSubscriber(OnUpdate);
        }

        public float MinimumYOverTable { get; set; }

        public void Dispose()
        {
            update.Unsubscribe();
            disposed = true;
        }

        public void Move()
        {
            if (disposed)
            {
                return;
            }

            if (mode == Mode.Following)
            {
                Follow();
            }
        }

        public void SetBall(IBall ball)
        {
            if (disposed)
            {
                return;
            }

            this.ball = ball;
        }

        public void Start()
        {
            if (disposed)
            {
                return;
            }

            mode = Mode.Following;
        }

        public void Stop()
        {
            if (disposed)
            {
                return;
            }

            mode = Mode.Returning;
            update.Subscribe();
            OnUpdate();
        }

        private void Follow()
        {
            // The ball is ignored when it is missing, gone or disabled, when it is on the
            // positive-Z side, or when it is more than 4 units away horizontally.
            var follow = true;
            if (ball == null || !ball.StillExists || !ball.Enabled || ball.Z > 0)
            {
                follow = false;
            }
            else if ((ball.Position - bat.Position).SetY(0).magnitude > 4)
            {
                follow = false;
            }

            if (follow)
            {
                if (speed == null)
                {
                    // Faster balls get a faster chase: a horizontal ball speed of 25 gives 5
                    // before Floor, and a speed of 35.
                    var V = (ball.GameObject.GetComponent<Rigidbody>()
                        .velocity.SetY(0).magnitude - 20).Floor(); /*20 is the lowest observered V*/
                    speed = 30 + V;
                }

                MoveBatTo(ball.Y, speed.Value);
            }
            else
            {
                // Clearing the speed makes the next in-range ball set its own speed.
                speed = null;
                MoveBatTo(Yhome, 5);
            }
        }

        private void MoveBatTo(float Ytarget, float speed)
        {
            var overTable = bat.Z.Abs() <= 4.796f;
            var dY = Ytarget - bat.Y;
            var minimumY = overTable ? MinimumYOverTable : 1.5f;
            // The bat covers a fraction of the remaining gap each frame: with speed 5 and a 0.02 s
            // frame it covers 10%. The lower bound passed to Collar is MinimumYOverTable while |Z|
            // is within 4.796 and 1.5 elsewhere, and the upper bound is 6.
            var newY = (bat.Y + dY * Time.deltaTime * speed).Collar(minimumY, 6);
            bat.SetPositionY(newY);
        }

        private void OnUpdate()
        {
            // If Start was called during the return, the mode has changed, so the handler removes
            // itself instead of pulling the bat home.
            if (mode != Mode.Returning)
            {
                update.Unsubscribe();
                return;
            }

            MoveBatTo(Yhome, 5);
            if (bat.Y.RoughlyEquals(Yhome, 5))
            {
                mode = Mode.None;
                update.Unsubscribe();
            }
        }

        private enum Mode
        {
            None,
            Following,
            Returning
        }

        private class UpdateSubscriber
        {
            private readonly Action action;
            private bool subscribed;

            public UpdateSubscriber(Action action)
            {
                this.action = action;
            }

            public void Subscribe()
            {
                // Guards against adding the same handler twice, which would run OnUpdate twice per
                // frame.
                if (subscribed)
                {
                    return;
                }

                Context.Eventing.Update += action;
                subscribed = true;
            }

            public void Unsubscribe()
            {
                Context.Eventing.Update -= action;
                subscribed = false;
            }
        }
    }
}
