/*
 * Shows a live camera view on a sliding panel. MB creates a render texture, a camera that draws
 * into it, a material that samples it, and a panel whose content quad uses that material. KB
 * slides the panel in and LB slides it out. MB must run before KB, LB or JB, because every field
 * is null until then. Dispose releases what MB built.
 */
using System;
using Dalvitro.Unity.TTT.Behaviours.Input;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class BBC : IDisposable
    {
        private Material material;
        private QD panel;
        private SM panelSkin;
        private RenderTexture renderTexture;
        private JM batCamera;
        private QD contentPanel;

        public BBC()
        {
        }

        private static JM CreateCamera(RenderTexture targetTexture)
        {
            JM camera = new("BatSelectorCamera")
            {
                VL = GN.KB
                (
                    new Vector3(2.245f, 3.933f, -4.399f),
                    new Vector3(2.336f, 3.979f, -4.5f)
                ),
                XL = LK.KB(new Vector3(18.58f, 317.9202f, 0.92f)),
            };

            // Giving the camera a target texture makes it draw into that texture instead of to the
            // screen, and the panel material samples the same texture.
            camera.LL.camera.targetTexture = targetTexture;
            camera.CN = YED.YC;
            // The culling mask is the FB of a VK built over three WJ entries, so the camera
            // renders only what those entries select.
            camera.LL.camera.cullingMask = new VK
            (
                new WJ[]
                {
                    BNC.EB,
                    BNC.MB,
                    BNC.GB
                }
            ).FB;
            camera.IM<VignetteBehaviour>().Intensity = GN.KB(7, 9);

            return camera;
        }

        private static QD CreatePanel(QD parent, SM skin, Material panelMaterial, out QD content)
        {
            UD selectorPanel = UD.LR
            (
                "BatSelectorPanel",
                XQ.SO.LO.RB,
                skin,
                parent,
                MG.CB(new MG(32f, 22f)),
                null,
                1f
            );

            content = RK.HB(selectorPanel, "Content");
            content.BM = -0.3f;
            content.LL.renderer.material = panelMaterial;
            // The default UVs are replaced so the quad samples only the centred part of the
            // texture that CreateUvs works out.
            content.LL.GetComponent<MeshFilter>().mesh.uv = CreateUvs(panelMaterial);

            return selectorPanel;
        }

        private static Vector2[] CreateUvs(Material panelMaterial)
        {
            // Each margin is half the unused fraction of the full size in UV units. For example, a
            // full width of 1000 and a texture width of 800 give (1000 - 800) * (1/1000) / 2 =
            // 0.1, so u runs from 0.1 to 0.9. A texture larger than the full size gives a negative
            // margin.
            float fullWidth = WNF.OB;
            float fullHeight = WNF.NB;
            float textureWidth = JI.UB(panelMaterial).DB;
            float textureHeight = JI.UB(panelMaterial).CB;

            float horizontalMargin = (fullWidth - textureWidth) * (1f / fullWidth) / 2f;
            float verticalMargin = (fullHeight - textureHeight) * (1f / fullHeight) / 2f;

            float left = horizontalMargin;
            float bottom = verticalMargin;
            float right = 1f - horizontalMargin;
            float top = 1f - verticalMargin;

            // The UVs are assigned to mesh vertices by index, so the mesh needs four vertices in
            // the order bottom-left, top-right, bottom-right, top-left.
            return new[]
            {
                new Vector2(left, bottom),
                new Vector2(right, top),
                new Vector2(right, bottom),
                new Vector2(left, top),
            };
        }

        public QD JB
        {
            get { return contentPanel; }
            private set { contentPanel = value; }
        }

        /// <summary>
        /// Tweens the panel in over 0.5 seconds with ease-out. onComplete goes to NJ.AB(0.2f).BB
        /// and not to the tween, so the tween's end does not time it.
        /// </summary>
        public void KB(Action onComplete)
        {
            ZJ.JB
            (
                panel,
                null,
                global::iTween.EaseType.easeOutQuad,
                null,
                null,
                null,
                0.5f,
                null,
                OG.BB(OG.BB(22f)),
                null,
                null,
                global::iTween.LoopType.none,
                null,
                null
            );

            NJ.AB(0.2f).BB(onComplete);
        }

        /// <summary>
        /// Tweens the panel to WNF.NB over 0.4 seconds with ease-in, and the tween itself calls
        /// onComplete when it ends.
        /// </summary>
        public void LB(Action onComplete)
        {
            ZJ.JB
            (
                panel,
                null,
                global::iTween.EaseType.easeInQuad,
                null,
                null,
                null,
                0.4f,
                null,
                WNF.NB,
                null,
                null,
                global::iTween.LoopType.none,
                onComplete,
                null
            );
        }

        public void Dispose()
        {
            UJ.AB(panel);
            UJ.AB(panelSkin);
            GD.BB(material);
            GD.CB(renderTexture);
            UJ.AB(batCamera);
        }

        /// <summary>
        /// The texture must exist before the material and the camera that use it, and the material
        /// before the panel that takes it.
        /// </summary>
        public void MB()
        {
            // Setup render texture
            renderTexture = MT.AB(new RenderTexture((int)VG.BB(VG.BB(874f)), (int)WG.BB(WG.BB(524f)), 24, RenderTextureFormat.ARGB32));

            // Setup material
            {
                panelSkin = new TM(XQ.BP.AB, XQ.WQ.FP.VD, null).RB();
                material = new Material(XQ.BP.LB) { mainTexture = renderTexture };
            }

            // Setup camera
            batCamera = CreateCamera(renderTexture);

            // Setup panel
            {
                QD content;
                panel = CreatePanel(null, panelSkin, material, out content);
                // Parks the panel at the negative of the offset LB tweens to, ready for KB.
                panel.FM = -WNF.NB;
                RK.JB(panel, AM.ZL.AB);
                JB = content;
            }
        }
    }
}
