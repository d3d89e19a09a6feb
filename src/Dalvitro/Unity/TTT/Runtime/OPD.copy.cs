/*
 * Renders a card's animation scene: a camera on an anchor, a backdrop chosen by card type, and a
 * bat. The camera's output is wrapped in the HM exposed as HB. OB builds the instance and passes
 * the backdrop material to the two backdrop nodes for the card type. As the KPD used by MPD, LB
 * shares one tween across bat, backdrop and camera, MB starts an endless anchor swing, and NB
 * resets the anchor. Dispose releases each object and both materials.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class OPD : KPD, IDisposable
    {
        private readonly QPD AnimationData;
        private OD Backdrop;
        private HM BackdropMaterial;
        private HOB Bat;
        private LM CameraAnchor;
        private IQD RenderCamera;

        /// <summary>
        /// CreateCamera comes first because it also builds HB from RenderCamera.IB. AnimationData
        /// is set before all three steps, since the backdrop steps read its EB.
        /// </summary>
        private OPD(QPD animation)
        {
            AnimationData = animation;

            CreateCamera();
            CreateBackdropAndBat();
            CreateBackdropMaterial();

            RenderCamera.JB();
        }

        public static OPD OB(QPD animation)
        {
            var performer = new OPD(animation);

            var mat = performer.BackdropMaterial;

            // Each card type passes the material to its own backdrop and surf nodes; a value not
            // listed leaves both nodes without it.
            switch (animation.EB)
            {
                case AIB.ClubCard:
                    performer.Backdrop.HB("clubBackdrop").DB(mat);
                    performer.Backdrop.HB("clubSurf").DB(mat);
                    break;
                case AIB.NationalCard:
                    performer.Backdrop.HB("nationalBackdrop").DB(mat);
                    performer.Backdrop.HB("nationalSurf").DB(mat);
                    break;
                case AIB.InternationalCard:
                    performer.Backdrop.HB("internationalBackdrop").DB(mat);
                    performer.Backdrop.HB("internationalSurf").DB(mat);
                    break;
                case AIB.WorldChampCard:
                    performer.Backdrop.HB("worldBackdrop").DB(mat);
                    performer.Backdrop.HB("worldSurf").DB(mat);
                    break;
                case AIB.GoldCard:
                    performer.Backdrop.HB("goldBackdrop").DB(mat);
                    performer.Backdrop.HB("goldSurf").DB(mat);
                    break;
            }

            return performer;
        }

        /// <summary>
        /// Set only in CreateCamera and released in Dispose.
        /// </summary>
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

        public void Dispose()
        {
            RenderCamera.LB();
            RenderCamera.Dispose();
            CameraAnchor.Dispose();
            Backdrop.Dispose();
            Bat.Dispose();
            EM.AB(BackdropMaterial);
            EM.AB(HB);
        }

        /// <summary>
        /// One tween t drives the bat, the backdrop and, through JK, the camera's HB.
        /// </summary>
        public void LB(KJ t)
        {
            Bat.QB(t, true);
            RenderCamera.HB = new JK(t);

            Backdrop.QB(t, true);
        }

        /// <summary>
        /// Starts the swing at +5; see Swing.
        /// </summary>
        public void MB()
        {
            RenderCamera.KB();

            Swing(5);
        }

        /// <summary>
        /// Assigns Quaternion.identity to EM after XB, so a later MB swing starts from that pose.
        /// </summary>
        public void NB()
        {
            RenderCamera.LB();
            CameraAnchor.XB();
            CameraAnchor.EM = Quaternion.identity;
        }

        private void CreateBackdropMaterial()
        {
            BackdropMaterial = new IM(LQ.LO.AB).LB();
            BackdropMaterial.SB(LQ.KQ.NP.AB(AnimationData.EB));
            BackdropMaterial.PB = 3000;
        }

        private void CreateBackdropAndBat()
        {
            Backdrop = LQ.CO.AO.AB(AnimationData.EB).BB(null, null, null, null, "Backdrop");

            // The bat receives the emote index DB and the localisation index FB from QPD, plus a
            // fixed offset; JB and KB later forward new values to it through UO and TS.
            Bat = new HOB(AnimationData.DB, AnimationData.FB, new Vector3(-0.15f, -0.0183f, -0.098f), "Bat")
            {
                ZL = ZJ.KB(new Vector3(90f, 73.68f, 0f)),
                FM = new Vector3(1.07f, 1.07f, 1f),
                RO = 3002
            };
        }

        private void CreateCamera()
        {
            CameraAnchor = new LM("Empty Instance for filming camera");
            CameraAnchor.YL = new Vector3(0f, 0.003f, 0.008f);

            // CameraAnchor is passed as the anchor, the same object Swing drives.
            RenderCamera = new IQD(new MK(576f, 542f), 10, 0.1f, 70, 46, position: new Vector3(-0.013f, 0.541f, 1.595f), rotation: ZJ.KB(new Vector3(4.274f, 180f, 0f)), anchor: CameraAnchor);

            HB = new IM(LQ.LO.LB, new DN(RenderCamera.IB)).LB();
        }

        /// <summary>
        /// Each SB call passes easeInOutQuad, no looping, 4 and p, plus a completion lambda that
        /// calls Swing(-p). So p alternates 5, -5, 5 with no end condition in this class, and each
        /// call starts from a callback instead of going deeper on the stack.
        /// </summary>
        private void Swing(int p = 5)
        {
            CameraAnchor.SB(null, iTween.EaseType.easeInOutQuad, null, iTween.LoopType.none, 4, null, null, p, null, () => Swing(-p));
        }
    }
}
