/*
 * Builds an off-screen 3D preview and shows it on a panel that slides in and out. MB must run
 * first. It creates the render texture, a camera that renders into it, a material whose main
 * texture is that render texture, and a panel whose Content child uses that material with inset
 * UVs. KB and LB tween contentModel's y with iTween. Dispose releases the panel, both materials,
 * the render texture and the camera, so it also expects MB to have run.
 */
using System;
using Dalvitro.Unity.TTT.Behaviours.Input;
using Dalvitro.Unity.TTT.DTO;
using UnityEngine;
using Lanrimex.Core;
using CatlikeCoding.TextBox;

namespace Dalvitro.Unity.TTT.Runtime
{
	/// <summary>
    /// Tool to select a bat.
	/// </summary>
	public sealed class HAC : IDisposable
	{
		#region Fields

        private Material material;
        private QD contentModel;
        private SM panelMaterial;
        private RenderTexture renderTexture;
        private JM cameraModel;
        private QD contentPanel;
		#endregion

		#region Methods
		public HAC()
		{
		}

		/// <summary>
		/// Order matters here: the render texture must exist before the material and camera that
		/// point at it, and the material must exist before CreatePanel reads its texture size for
		/// the UVs.
		/// </summary>
		public void MB()
		{
			// Init render texture for 3D scene preview.
			renderTexture = MT.AB(new RenderTexture(
				(int)VG.BB(VG.BB(874f)),
				(int)WG.BB(WG.BB(524f)),
				24,
				RenderTextureFormat.ARGB32));

			panelMaterial = new TM(XQ.EP.AB, XQ.WQ.QP.VD, null).RB();

			// Init materials.
			QD content;
			material = new Material(XQ.EP.LB);
			material.mainTexture = renderTexture;

			// Create camera.
			cameraModel = CreateCamera(renderTexture);

			// Create panel.
			contentModel = CreatePanel(null, panelMaterial, material, out content);
			// The panel starts at the negated QLF.NB, while LB later tweens y to the positive
			// QLF.NB.
			contentModel.VL = -QLF.NB;
			RK.JB(contentModel, (VL)AM.ZL.AB);

			// Assign properties
			JB = content;
		}
		#endregion

		#region Builder methods

		private static JM CreateCamera(RenderTexture renderTexture)
		{
			JM model = new JM("BatSelectorCamera");
			model.KL = GN.KB<Vector3>(
				new Vector3(2.245f, 3.933f, -4.399f),
				new Vector3(2.336f, 3.979f, -4.5f));
			model.ML = LK.KB(new Vector3(18.58f, 317.9202f, 0.92f));
			// Rendering into renderTexture instead of the screen is what feeds the preview
			// material.
			model.AL.camera.targetTexture = renderTexture;
			model.RM = EED.YC;
			Camera camera = model.AL.camera;
			// Only the three HMC layers that VK combines are drawn by this camera.
			camera.cullingMask = new VK(new WJ[] { HMC.EB, HMC.MB, HMC.GB }).FB;
			model.YL<VignetteBehaviour>().Intensity = GN.KB<int>(7, 9);

			return model;
		}

        /// <summary>
        /// Creates the panel.
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="panelMaterial"></param>
        /// <param name="material"></param>
        /// <param name="rootContentPanel"></param>
        /// <returns></returns>
        private static QD CreatePanel(QD parent, SM panelMaterial, Material material, out QD rootContentPanel)
        {
            UD panel = UD.RQ(
                "BatSelectorPanel",
                XQ.UO.NO.RB,
                panelMaterial,
                parent,
                MG.CB(new MG(32f, 22f)),
                null,
                1f);
            rootContentPanel = RK.HB(panel, "Content");
            rootContentPanel.QL = -0.3f;

            rootContentPanel.AL.renderer.material = material;
            // Unity's MeshFilter.mesh returns an instance owned by this filter, so replacing its
            // UVs leaves the shared mesh asset unchanged. The array length has to equal the mesh's
            // vertex count.
            rootContentPanel.AL.GetComponent<MeshFilter>().mesh.uv = GetUVsForRenderTexture(material);
            return panel;
        }

        private static Vector2[] GetUVsForRenderTexture(Material material)
        {
            float w = QLF.OB;
            float h = QLF.NB;

            float renderTextureWidth = JI.UB(material).DB;
            float renderTextureHeight = JI.UB(material).CB;

            // This is half of the unused fraction on each side. With w = 1000 and a texture width
            // of 800, (1000 - 800) * 0.001 / 2 = 0.1, so u runs from 0.1 to 0.9 and only the
            // centred region is sampled.
            float uvWidth = (w - renderTextureWidth) * (1f / w) / 2f;
            float uvHeight = (h - renderTextureHeight) * (1f / h) / 2f;

            float uvXMin = uvWidth;
            float uvYMin = uvHeight;
            float uvXMax = 1f - uvWidth;
            float uvYMax = 1f - uvHeight;
            // The corner order has to match the vertex order of the Content mesh, which needs
            // exactly four vertices.
            return new[] {
			    new Vector2(uvXMin, uvYMin),
			    new Vector2(uvXMax, uvYMax),
			    new Vector2(uvXMax, uvYMin),
			    new Vector2(uvXMin, uvYMax)
		    };
        }

		#endregion

        #region Content panel
        public QD JB
        {
            get { return contentPanel; }
            private set { contentPanel = value; }
        }
        #endregion

		#region Life cycle

		public void KB(Action action)
		{
			float? time = 0.5f;
			float? y = OG.BB(OG.BB(22f));
			// Tweens to y over 0.5 seconds with ease-out. The action is not given to the tween; it
			// is handed to NJ.AB(0.2f) separately.
			ZJ.JB(contentModel, null, iTween.EaseType.easeOutQuad, null, null, null, time, null, y, null, null, iTween.LoopType.none, null, null);
			NJ.AB(0.2f).BB(action);
		}

		public void Dispose()
		{
			UJ.AB(contentModel);
			UJ.AB(panelMaterial);
			GD.BB(material);
			GD.CB(renderTexture);
			UJ.AB(cameraModel);
		}

        #endregion

        public void LB(Action action)
        {
            float? time = 0.4f;
            float? y = QLF.NB;
            // Unlike KB, the action is passed straight into the tween call.
            ZJ.JB(contentModel, null, iTween.EaseType.easeInQuad, null, null, null, time, null, y, null, null, iTween.LoopType.none, action, null);
        }
	}
}
