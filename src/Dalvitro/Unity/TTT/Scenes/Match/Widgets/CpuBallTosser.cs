/*
 * Serves for the CPU by tossing the ball: it announces the serve, places the ball at the given
 * position, resets its physics and pushes it upward under gravity. SetBall must be called before
 * Toss.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Widgets
{
    using Chains;
    using Controllers;
    using MatchBroadcastEvents = Dalvitro.Unity.TTT.Scenes.Match.Controllers.MatchBroadcastEvents;
    using UnityEngine;

    public class CpuBallTosser
    {
        private IBall ball;

        public void SetBall(IBall ball)
        {
            this.ball = ball;
        }

        public void Toss(Vector3 position)
        {
            Context.Eventing.BroadcastEvent(new MatchBroadcastEvents.PlayerIsAboutToServe());

            // The trail is switched off while the ball is moved to the toss position and switched
            // back on 0.2 seconds later.
            ball.DisableTrail();
            ball.Position = position;
            ball.Enable();
            ball.ResetForces();
            ball.Rigidbody.IsKinematic = false;
            ball.Rigidbody.UseGravity = true;
            ball.Rigidbody.AddForce(0, 4.6f, 0);

            Wait.For(0.2f).Then(() => ball.EnableTrail());
        }
    }
}
