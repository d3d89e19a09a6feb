/*
 * Films only the bat through an offscreen camera whose image is exposed as HB. OB builds the
 * camera and its output first, then the bat, and calls the camera's JB once. JB and KB pass
 * straight through to the bat, while LB feeds the same value to both the bat and the camera. NB
 * calls the camera's LB and resets the anchor, and Dispose frees the camera, anchor, bat and HB.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Same as OPD without a backdrop: only the bat is filmed, and the camera does not sway.
    /// </summary>
    public sealed class PPD : KPD, IDisposable
    {
        private readonly QPD AnimationData;
        private HOB Bat;
        private LM CameraAnchor;
        private IQD RenderCamera;

        private PPD(QPD animation)
        {
            AnimationData = animation;

            // The camera comes first because CreateCamera also assigns HB, so HB is set by the
            // time OB returns.
            CreateCamera();
            CreateBat();

            RenderCamera.JB();
        }

        public static PPD OB(QPD animation)
        {
            var performer = new PPD(animation);
            return performer;
        }

        public HM HB { get; private set; }

        public void IB()
        {
            RenderCamera.JB();
        }

        public void JB(int x)
        {
            Bat.UO(x);
        }

        public void KB(ushort index)
        {
            Bat.TS(index);
        }

        /// <summary>
        /// Releases the camera, anchor, bat and output material.
        /// </summary>
        public void Dispose()
        {
            // The camera's LB runs before its Dispose, the same call NB makes before it resets the
            // anchor.
            RenderCamera.LB();
            RenderCamera.Dispose();
            CameraAnchor.Dispose();
            Bat.Dispose();
            EM.AB(HB);
        }

        public void LB(KJ t)
        {
            Bat.QB(t, true);
            // The camera gets a JK wrapping the same t the bat was given, so both follow one
            // value.
            RenderCamera.HB = new JK(t);
        }

        public void MB()
        {
            RenderCamera.KB();
        }

        public void NB()
        {
            RenderCamera.LB();
            CameraAnchor.XB();
            // The rotation is set back to identity after XB, so no leftover anchor rotation
            // carries into a later MB.
            CameraAnchor.EM = Quaternion.identity;
        }

        private void CreateBat()
        {
            // Offset and yaw are mirrored against OPD's bat, for the other camera framing.
            Bat = new HOB(AnimationData.DB, AnimationData.FB, new Vector3(0.17f, -0.0183f, 0.11f), "Bat")
            {
                ZL = ZJ.KB(new Vector3(90f, 231.4f, 0f)),
                FM = new Vector3(1.07f, 1.07f, 1f),
                RO = 3002
            };
        }

        private void CreateCamera()
        {
            CameraAnchor = new LM("Empty Instance for filming camera");
         
            RenderCamera = new IQD(new MK(576f, 542f), 10, 0.1f, 70, 46, position: new Vector3(0.127f, 0.65f, 2.02f), rotation: ZJ.KB(new Vector3(4.274f, 180f, 0f)), anchor: CameraAnchor);

            // HB comes from the camera's IB output and is freed in Dispose through EM.AB.
            HB = new IM(LQ.LO.AB, new DN(RenderCamera.IB)).LB();
        }
    }
}
