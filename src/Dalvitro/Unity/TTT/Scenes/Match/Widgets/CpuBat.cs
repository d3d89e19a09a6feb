/*
 * A CPU bat that checks the ball itself each update and reports a collision when the ball is close
 * enough. It uses X and Y within 0.475 and a depth window from IsInRange. endMultiplier mirrors
 * the checks for the two ends of the table. At the -1 end the bat uses the human bat's shader and
 * render queue.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Widgets
{
    using Extensions;
    using JetBrains.Annotations;
    using UnityEngine;
using Dalvitro.Unity.Extensions;

    public class CpuBat : PlayerBat, ICpuBat
    {
        private readonly float rearRange;

        [CanBeNull] private IBall ball;

        public CpuBat(int batIndex, Vector3 position, float rearRange, string nameSuffix, int endMultiplier)
            : base(batIndex, 0, position, "CpuBat", endMultiplier, nameSuffix)
        {
            this.rearRange = rearRange;
            EnableEvents();
            // Overrides the HumanBat queue that the Bat constructor already set, unless this bat
            // is at the -1 end.
            RenderQueue = endMultiplier == -1
                ? TTT.RenderQueue.HumanBat
                : TTT.RenderQueue.CpuBat;
        }

        public override bool IsInRange(float z)
        {
            var min = -rearRange;
            var max = 0.05f;
            // Example with endMultiplier 1, Z 10 and rearRange 1: a ball at z 10.5 gives -0.5,
            // inside the window, while a ball at z 9.9 gives 0.1, outside it. Multiplying by
            // endMultiplier flips the window for the other end.
            return ((Z - z) * endMultiplier).Between(min, max);
        }

        public void SetBall(IBall ball)
        {
            this.ball = ball;
        }

        protected override Shader GetShader()
        {
            return endMultiplier == -1
                ? Assets.Shaders.Custom.HumanBat
                : Assets.Shaders.AlphaSelfIllumAlphaCombine;
        }

        protected override void OnUpdate()
        {
            base.OnUpdate();
            // Each cheap axis test returns early, so collidedWithBall fires only when every test
            // passes.
            if ((Y - ball.Y).Abs() > 0.475f) { return; }
            if ((X - ball.X).Abs() > 0.475f) { return; }
            if (ball.Rigidbody.Velocity.SetY(0).sqrMagnitude < 0) { return; }
            if (!IsInRange(ball.Position.z)) { return; }

            collidedWithBall(ball);
        }
    }
}
