/*
 * Each call moves a shadow under the ball on X and Z and hides it outside a fixed region. The
 * shadow fades and widens as the ball rises above the shadow's own height.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Widgets
{
    public class BallShadowAnimator:IBallShadowAnimator
    {
        public void Animate(Vector3 ballPos, IInstance shadow)
        {
            var x = ballPos.x;
            var y = ballPos.y;
            var z = ballPos.z;

            if (!ShouldShow(x, y, z))
            {
                shadow.Disable();
                return;
            }

            shadow.Enable();

            shadow.X = x;
            shadow.Z = z;

            // A yDifference of 1.5 gives alpha 0.5 and scale 1.6 before Collar; the shadow's own Y
            // position and its Y scale are left unchanged.
            var yDifference = y - shadow.Y;
            var alpha = ((1f / 3f) * (3 - yDifference)).Collar(0.1f, 0.8f);
            var scale = (1 + yDifference/2.5f).Collar(1f, 2f);

            shadow.SetAlpha(alpha, false);
            shadow.LocalScale = new Vector3(scale, shadow.LocalScale.y, scale);
        }

        protected virtual bool ShouldShow(float x, float y, float z)
        {
            return x.Abs() <= 2.50f && y > 2.488f && z.Abs() <= 4.496f;
        }
    }
}
