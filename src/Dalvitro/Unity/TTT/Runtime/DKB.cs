using System;
using UnityEngine;
using P31RestKit;
using Lanrimex.Core;
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary> Basic swing behavior for a driver stick. </summary>
    public sealed class DKB : BKB
    {
        #region Implementation

        /// <summary>
        /// Null or zero both mean no swing; see BB.
        /// </summary>
        private readonly Vector3? lookAtCenter;

        /// <summary> Constructor. </summary>
        /// <param name="lookAt"> Optional (null) vector that defines that stick SHOULD rotate around. </param>
        public DKB(Vector3? lookAt)
        {
            lookAtCenter = lookAt;
        }

        /// <summary> (Re)defines the swing action. </summary>
        /// <param name="stick"> The stick to swing. </param>
        /// <param name="forcePercent"> The force (power) applied to the swing. (0 .. 100) </param>
        public void BB(PKD stick, int forcePercent, Action callback)
        {
            // With no center there is nothing to aim at, so the callback runs at once and no tween
            // starts.
            if (lookAtCenter == null || lookAtCenter == Vector3.zero)
            {
                callback();
                return;
            }

            var back = LK.DB(lookAtCenter.Value);
            // Direction on the horizontal plane; its length drives how strong the swing is.
            var flat = LK.IB(back, 0f);
            var magnitude = flat.magnitude;

            // Length is normalised to 0..1 at a horizontal distance of 25; for example 10 gives
            // 0.4.
            var length = GK.EB(magnitude / 25, 0f, 1f);

            var stickRotation = stick.XL.eulerAngles;

            var stickRotationX = stickRotation.x;
            var stickRotationY = stickRotation.y;
            var stickRotationZ = stickRotation.z;

            // Offsets scale the unit horizontal direction; at a length of 0.4, x reach is
            // 0.3+0.4*1.2=0.78 times that direction.
            var stickX = GK.WB(length, 0.3f, 1.5f) * (back.x / magnitude);
            var stickY = GK.WB(length, 0.2f, 0.6f);
            var stickZ = GK.WB(length, 0.3f, 1.5f) * (back.z / magnitude);
            // Longer swings get a shorter tween time, from 0.1 down to 0.05.
            var zAccuracy = GK.WB(length, 0.1f, 0.05f);

            // A zero horizontal length divides by zero; it calls the callback and returns here.
            if (float.IsNaN(stickX)) { callback(); return; }
            if (float.IsNaN(stickZ)) { callback(); return; }

            var z = back.z;
            var x = back.x;
            var calculation = Mathf.Atan(x / z) * Mathf.Rad2Deg;
            // The angle from Atan only covers half the circle, so the sign of z picks which half
            // the turn lands in.
            var rotateY = z < 0 ? calculation : 360 + calculation;


            var newVL = stick.VL + new Vector3(stickX, stickY, stickZ);

            // Near the front (|z| below 4.496) the lift is capped so the stick never rises above y
            // 3.42.
            if (GK.AB(newVL.z) < 4.496f)
            {
                stickY = Mathf.Min(3.42f, newVL.y) - stick.FM;
            }

            // Use delayed action to reset
            Action resetRotation = () => ZJ.SB(
                stick,
                null,
                iTween.EaseType.linear,
                null,
                iTween.LoopType.none,
                0.2f,
                null,
                null,
                stickRotationY,
                null,
                null
            );

            ZJ.SB(
                stick,
                null,
                iTween.EaseType.linear,
                null,
                iTween.LoopType.none,
                zAccuracy,
                null,
                stickRotationX,
                rotateY,
                stickRotationZ,
                resetRotation
            );

            // Only the move passes the callback, so callers resume when the move finishes, not
            // when the rotation resets.
            ZJ.FB(
                stick,
                null,
                iTween.EaseType.linear,
                false,
                null,
                null,
                zAccuracy,
                stickX,
                stickY,
                stickZ,
                iTween.LoopType.none,
                callback
            );
        }

        #endregion
    }
}
