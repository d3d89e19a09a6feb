/*
 * Builds a panel that shows a camera's image through a render texture. LB creates the texture, a
 * camera drawing into it, a material using it as main texture, and a panel mesh whose Content
 * child carries that material. KB and JB animate the panel with iTween easing. Dispose releases
 * the panel, mesh, material, texture and camera. LB must run before KB, JB or IB, since they read
 * fields only LB fills.
 */
using System;
using Dalvitro.Unity.TTT.Behaviours.Input;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class SVE : IDisposable
    {
        private Material _material;
        private OD _panel;
        private HM _panelMesh;
        private RenderTexture _renderTexture;
        private XL _camera;
        private OD _content;

        public SVE() { }

        /// <summary>
        /// The camera renders into targetTexture rather than the screen, so its image appears only
        /// through the panel material.
        /// </summary>
        private static XL CreateCamera(RenderTexture targetTexture)
        {
            XL camera = new XL("BatSelectorCamera");
            camera.CM = UM.KB<Vector3>(
                new Vector3(2.26f, 3.88f, -4.17f),
                new Vector3(2.26f, 3.88f, -4.17f),
                new Vector3(2.005f, 3.82f, -4f),
                new Vector3(2.13f, 3.88f, -4.22f),
                null,
                null,
                null,
                null,
                null,
                new Vector3(2.13f, 3.88f, -4.22f)
            );
            camera.EM = ZJ.KB(new Vector3(18.58f, 317.9202f, 0.92f));
            camera.TL.GetComponent<Camera>().targetTexture = targetTexture;
            camera.JN = ZHD.YC;
            // The culling mask is built from the three layers WTC.EB, MB and GB, so the camera
            // draws only those.
            camera.TL.GetComponent<Camera>().cullingMask = new JK(new KJ[] { WTC.EB, WTC.MB, WTC.GB }).FB;
            camera.PM<VignetteBehaviour>().Intensity = UM.KB<float>(5f, 5f, 4.62f, 5f, null, null, null, null, null, 5f);
            return camera;
        }

        private static OD CreatePanel(
            OD parent,
            HM mesh,
            Material material,
            out OD content
        )
        {
            SD panel = SD.XR(
                "BatSelectorPanel",
                LQ.CO.RN.UB,
                mesh,
                parent,
                EG.CB(new EG(32f, 22f)),
                null,
                1f
            );
            // The material goes on the Content child, not on the panel itself, and Content is
            // offset by -0.3 on IM.
            content = FK.HB(panel, "Content");
            content.IM = -0.3f;
            content.TL.GetComponent<Renderer>().material = material;
            return panel;
        }

        public OD IB
        {
            get => this._content;
            private set => this._content = value;
        }

        /// <summary>
        /// Tweens the panel over 0.5s with easeOutQuad. onHidden is scheduled separately through
        /// BJ.AB(0.2f) rather than passed to the tween, so its timing is not tied to the tween's
        /// end.
        /// </summary>
        public void JB(Action onHidden)
        {
            NJ.JB(
                this._panel,
                null,
                iTween.EaseType.easeOutQuad,
                null,
                null,
                null,
                0.5f,
                null,
                GG.BB(GG.BB(22f)),
                null,
                null,
                iTween.LoopType.none,
                null,
                null
            );
            BJ.AB(0.2f).BB(onHidden);
        }

        public void Dispose()
        {
            IJ.AB(this._panel);
            IJ.AB(this._panelMesh);
            ED.BB(this._material);
            ED.CB(this._renderTexture);
            IJ.AB(this._camera);
        }

        /// <summary>
        /// Tweens the panel over 0.4s with easeInQuad toward VHG.PB. Unlike JB, it passes
        /// onComplete into the tween call itself.
        /// </summary>
        public void KB(Action onComplete)
        {
            NJ.JB(
                this._panel,
                null,
                iTween.EaseType.easeInQuad,
                null,
                null,
                null,
                0.4f,
                null,
                (float)VHG.PB,
                null,
                null,
                iTween.LoopType.none,
                onComplete,
                null
            );
        }

        public void LB()
        {
            // A 24-bit depth ARGB32 texture, which serves as both the camera target and the
            // material's main texture.
            this._renderTexture = TZ.AB(
                new RenderTexture((int)NG.BB(NG.BB(874f)), (int)OG.BB(OG.BB(524f)), 24, RenderTextureFormat.ARGB32)
            );
            this._panelMesh = new IM(LQ.LO.AB, LQ.KQ.OO.HE, null).LB();
            this._material = new Material(LQ.LO.LB) { mainTexture = this._renderTexture };
            this._camera = CreateCamera(this._renderTexture);
            this._panel = CreatePanel(null, this._panelMesh, this._material, out var content);
            // The panel starts at the negative of the value that KB tweens toward.
            this._panel.MM = (float)(-VHG.PB);
            FK.JB(this._panel, NL.ML.AB);
            this.IB = content;
        }
    }
}
