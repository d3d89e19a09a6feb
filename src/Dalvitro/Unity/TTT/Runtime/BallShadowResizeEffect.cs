/*
 * Positions an object that, on each TM step after the base work, checks the ball given through
 * Track and raises WD with it when that ball is within 0.475 of this object on both FM and EM and
 * SO accepts the ball's z. The sign of VD chooses the shader PO returns and also sets the
 * direction in which SO measures the gap.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class BallShadowResizeEffect : OFB, PKD, NFB, QD, IDisposable, PD {
        private readonly float maxHeight;
        /// <summary>
        /// Stays null until Track is called, and TM reads it through QD casts, so Track must run
        /// before the first TM.
        /// </summary>
        private FJD trackedBall;

        public BallShadowResizeEffect( int serialNumber, Vector3 localPosition, float maxHeight, string originalShaderName, int orientation ) : base( serialNumber, 0, localPosition, "CpuBat", orientation, originalShaderName, null ) {
            this.maxHeight = maxHeight;
            GR();
            JO = orientation == -1 ? ABC.FB : ABC.BB;
        }

        public override bool SO( float z ) {
            float min = -maxHeight;
            const float tolerance = 0.05f;
            // Multiplying by VD flips the measured gap. For example, GM 1, z 0.5 and VD -1 give an
            // offset of -0.5.
            float offset = ( GM - z ) * VD;

            return GK.BB( offset, min, tolerance );
        }


        public void Track( FJD ball ) {
            trackedBall = ball;
        }

        protected override Shader PO() {
            return VD == -1 ? XQ.BP.AP.HB : XQ.BP.BB;
        }


        protected override void TM() {
            base.TM();

            float xDifference = GK.AB( FM - ((QD)trackedBall).FM );

            // The comparison is strict, so a gap of exactly 0.475 still passes on to the next
            // check.
            if ( xDifference > 0.475f ) {
                return;
            }

            float yDifference = EM - ((QD)trackedBall).EM;

            if ( GK.AB( yDifference ) > 0.475f ) {
                return;
            }

            float speed = LK.IB( ((QD)trackedBall).WL.BB, 0f ).sqrMagnitude;

            if ( speed < 0f ) {
                return;
            }

            if ( !SO( ((QD)trackedBall).VL.z ) ) {
                return;
            }

            WD.Invoke( trackedBall );
        }
    }
}
