/*
 * Derives angle and wobble values from a bounce spot and starts two call chains on the ball
 * through ZJ. Each chain is a 0.08 s linear step followed by a 0.3 s step that is started from the
 * first step's callback. Both chains begin in the same call and so run side by side. onComplete is
 * handed only to the last step of the wobble chain.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    ///     Trajectory that swings and wobbles the ball toward a bounce spot.
    /// </summary>
    public sealed class FallTrajectory : BKB
    {
        private readonly Vector3? bounce;

        public FallTrajectory(Vector3? bounce) { this.bounce = bounce; }

        /// <summary>
        ///     Does nothing unless the bounce spot has a value other than zero.
        /// </summary>
        public void BB(PKD ball, int index, Action onComplete) {
            // On this early return neither chain starts, and onComplete is not passed on to
            // anything.
            if (bounce == null || bounce.Value == Vector3.zero) return;
            var spot = bounce.Value.DB();
            var destFlat = spot.IB(0);
            var distance = destFlat.magnitude.AB();
            var curveX = (distance/15).EB(0, 1);
            // Scaling by spot.x/distance makes the sign follow the spot's side: for example, x =
            // -3 at a distance of 5 gives a factor of -0.6. wobbleZBack does the same with z.
            var wobbleY = curveX.WB(.3f, .7f)*(spot.x/distance);
            var wobbleZFwd = curveX.WB(.1f, .3f);
            var wobbleZBack = curveX.WB(.3f, .7f)*(spot.z/distance);
            var start = ball.XL.eulerAngles;
            var startPitch = start.x;
            var startYaw = start.y;
            var startRoll = start.z;
            var destZ = spot.z;
            var destX = spot.x;
            // Mathf.Atan yields degrees in (-90, 90). For example, spot (1, y, -1) gives -45,
            // which is kept as is because z is negative, then doubled to -90 before EB(-30, 30). A
            // non-negative z adds 360 first.
            var pathYawDestDeg = Mathf.Atan(destX/destZ)*Mathf.Rad2Deg;
            var pathYawDest = spot.z < 0 ? pathYawDestDeg : 360 + pathYawDestDeg;
            var axialDestDeg = (pathYawDest*2).EB(-30, 30);
            // The 0.3 s step passes startYaw in the slot where the 0.08 s step passed
            // axialDestDeg, and leaves the other two angle slots null.
            ZJ.SB(ball, null, iTween.EaseType.linear, null, iTween.LoopType.none, 0.08f, null, startPitch, axialDestDeg, startRoll, () => {
                ZJ.SB(ball, null, iTween.EaseType.linear, null, iTween.LoopType.none, 0.3f, null, null, startYaw, null, null);
            });
            // Same layout as the angle chain: the second step reuses wobbleZFwd negated and eases
            // with easeInOutQuad before handing on onComplete.
            ZJ.FB(ball, null, iTween.EaseType.linear, false, null, null, 0.08f, wobbleY, wobbleZFwd, wobbleZBack, iTween.LoopType.none, () => {
                ZJ.FB(ball, null, iTween.EaseType.easeInOutQuad, false, null, null, 0.3f, null, -wobbleZFwd, null, iTween.LoopType.none, onComplete);
            });
        }
    }
}
