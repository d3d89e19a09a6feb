using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    ///     Ball animation for when the player is serving and bouncing the ball with the bat.
    /// </summary>
    public sealed class DNC : ForwardingBehaviour
    {
        #region ---------- FIELDS ----------
        #region UnityEngine

        private Transform ballTransform;

        private Vector3 originalScale;
        #endregion

        #region float

        private float lastRotationAmount = 0;

        private float lastScaleAmount = 0;

        private float lastPositionOffset = 0;
        #endregion

        #region bool

        private bool isDoneBouncing;

        private bool isAnimating;
        #endregion

        #region Func<float>

        /// <summary>
        /// Supplies the current bounce phase in degrees; it must be assigned before animation
        /// starts, because HandleUpdate calls it without a null check.
        /// </summary>
        private Func<float> ballTime;
        #endregion

        #region int

        /// <summary>
        /// Each bat is shifted by 40 degrees of phase, which spreads nine bats across a full
        /// 360-degree circle.
        /// </summary>
        private int batIndex;
        #endregion
        #endregion

        #region ---------- PUBLIC METHODS ----------
        #region bool

        public bool IsAnimating
        {
            get { return isAnimating; }
            set { isAnimating = value; }
        }
        #endregion

        #region Func<float>

        public Func<float> BallTime
        {
            private get { return ballTime; }
            set { ballTime = value; }
        }
        #endregion

        #region int

        public int BatIndex
        {
            private get { return batIndex; }
            set { batIndex = value; }
        }
        #endregion

        public void StopAnimating()
        {
            IsAnimating = false;
        }

        public void StartAnimating()
        {
            IsAnimating = true;
        }

        public void FinishBouncing()
        {
            // the ball is done bouncing.  lift it up in the air.
            isDoneBouncing = true;
        }
        #endregion

        #region ---------- PRIVATE METHODS ----------

        /// <summary>
        /// Captures the scale once at start, so every later squash stays relative to it and never
        /// builds up frame after frame.
        /// </summary>
        protected override void HandleStart()
        {
            ballTransform = gameObject.transform;
            originalScale = ballTransform.localScale;

            // set initial bounce-ball rotation
            ApplyScale(0);
            ApplyRotation(0);
        }

        protected override void HandleUpdate()
        {
            if (!IsAnimating)
            {
                return;
            }

            var p_ballTime = BallTime();

            // correct for bat offset
            var p_correctedTime = p_ballTime - BatIndex * 40f;
            if (p_correctedTime > 360)
            {
                p_correctedTime -= 360;
            }
            else if (p_correctedTime < 0)
            {
                p_correctedTime = 360 + p_correctedTime;
            }

            ApplyScale(p_correctedTime);
            ApplyRotation(p_correctedTime);

            if (isDoneBouncing)
            {
                ApplyGroundOffset();
            }
        }

        private void ApplyRotation(float t)
        {
            //---------- ROTATION ----------

            var p_amt = 0f;
            // Near 0 and 360 degrees the ball is above the racket, and both ramps end at this
            // value, so the rotation is continuous across the wrap.
            if (t < 10 || t > 350) // ball is above racket.
            {
                p_amt = 1;
            }
            else if (Numeric.Between(t, 10, 50)) // racket heading straight up.
            {
                // get back to 1.
                p_amt = (50 - t) / 40;
            }
            else if (Numeric.Between(t, 310, 350))
            {
                p_amt = (t - 310) / 40;
            }

            // only apply if the angle has changed.
            if (Numeric.RoughlyEquals(p_amt, lastRotationAmount, 3))
            {
                return;
            }

            ballTransform.localRotation = 
                VectorHelpers.ToQuaternion(
                new Vector3(0, 180 + 90 * p_amt, 180)); // clock-wise from 180 to 270.

            lastRotationAmount = p_amt;
        }

        private void ApplyScale(float t)
        {
            //---------- SCALE ----------

            var p_amt = 0f;
            if (t < 10 || t > 350) //ball is away from the racket (max scale).
            {
                p_amt = 1;
            }
            else if (t < 100) //ball is over the end of the blade (scale down).
            {
                // Linear squash from 1.0 at t=10 down to 0.6 at t=100; for example, t=55 gives
                // 0.8.
                p_amt = 1 - (1 - 0.6f) * ((t - 10) / 90);
            }
            else if (t < 290) //ball is under the blade and bouncing normally (scale down).
            {
                p_amt = 0.6f;
            }
            else // ball is over the other side of the blade (scale down).
            {
                // Mirrors the squash on the return side, from 0.6 at t=290 back to 1.0 at t=350.
                p_amt = 1 - (1 - 0.6f) * ((350f - t) / 60);
            }

            // only apply if scale has changed.
            if (Numeric.RoughlyEquals(p_amt, lastScaleAmount, 3))
            {
                return;
            }

            // squash the ball relative to its original scale. 
            ballTransform.localScale = originalScale * p_amt;

            lastScaleAmount = p_amt;
        }

        private void ApplyGroundOffset()
        {
            // make the ball look like its bouncing off the ground by adjusting it center position.

            var p_amt = originalScale.y - ballTransform.localScale.y; // how much we've squashed it's y-scale.

            p_amt = p_amt / 2 * (1 / originalScale.y); // get our position offset.

            if (Numeric.RoughlyEquals(p_amt, lastPositionOffset, 3))
            {
                return;
            }

            ballTransform.localPosition = VectorHelpers.SetY(ballTransform.localPosition, -p_amt);

            lastPositionOffset = p_amt;
        }
        #endregion
    }
}
