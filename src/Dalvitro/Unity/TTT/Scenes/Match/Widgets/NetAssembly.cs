/*
 * Gives visual feedback when a ball hits the net: the net flashes to a speed-dependent colour,
 * fades back to white, and shakes by an amount that grows with the ball's speed.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Widgets
{
    using Unity.Extensions;
    using Unity.Widgets;
    using UnityEngine;

    public class NetAssembly : Instance
    {
        public NetAssembly(GameObject gameObject) : base(gameObject) {}

        public void AnimateBallCollision(IBall ball)
        {
            var vel = ball.Rigidbody.Velocity.magnitude;
            var brightness = ball.Rigidbody.Velocity.magnitude * 0.008f;
            // Example: at speed 3 the green factor is 1 − 0.5 = 0.5, before Collar's 0.7–1 bounds
            // are applied. At speed 0 it is 1.
            var debug_velFactor = 1f - (0.5f / 3f) * vel;
            var colour = new Color(0.8f, debug_velFactor.Collar(0.7f, 1.0f), 0, 1f);

            this.ColourTo(colour, time: 0, easeType: iTween.EaseType.linear, delay: 0.08f);
            this.ColourTo(Color.white, time: 0.15f, easeType: iTween.EaseType.linear, delay: 0.08f);

            this.ShakePosition(time: 0.15f, x: brightness, y: brightness, z: brightness);
        }
    }
}
