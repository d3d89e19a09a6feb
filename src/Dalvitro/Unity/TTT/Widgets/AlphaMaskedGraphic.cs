/*
 * Bakes a colour texture and a separate alpha-mask texture into one texture by rendering them
 * together off screen, then shows the result as an ordinary graphic. Create draws a temporary
 * graphic with the mask shader on the OrthoGuiText layer. A private RenderCamera that looks only
 * at that layer renders it into a RenderTexture, and that snapshot becomes the texture of the
 * returned graphic's own material. The temporary material, graphic and camera are disposed when
 * Create returns, while the final material is retained by the constructor and released in
 * OnDispose.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Camera = UnityEngine.Camera;

namespace Dalvitro.Unity.TTT.Widgets
{
	public class AlphaMaskedGraphic : Graphic
	{
		readonly IMaterialis material;

		static readonly Layer layer = UnityLayers.OrthoGuiText;

		public static AlphaMaskedGraphic Create(
			string name,
			ITexturino mainTexture,
			ITexturino alphaTexture,
			IInstance parent = null,
			Point? position = null,
			Shader shader = null,
			float zOrder = 0,
			float alpha = 1,
			GuiPivotPoints pivot = GuiPivotPoints.MiddleCentre)
		{
			shader = shader ?? Assets.Shaders.AlphaSelfIllum;

			using (Materialis material = new Materialis(Assets.Shaders.Custom.SeparateAlphaMask, mainTexture))
			{
				// Binds the mask to the shader's _Alpha property; the main texture was passed to
				// the material's constructor.
				material.SetTexture("_Alpha", alphaTexture);

				Size size = mainTexture.Size;

				using (Graphic graphic = CreateGraphic(material, size))
				using (RenderCamera camera = new RenderCamera(size, layer))
				{
					ITexturino snapshot = camera.TakeSnapshot();

					graphic.Disable();

					return new AlphaMaskedGraphic(new Materialis(shader, snapshot), size, name, position, zOrder, parent, alpha, pivot);
				}
			}
		}

		static Graphic CreateGraphic(IMaterialis mat, Size size)
		{
			return Graphic.Create(mat.Material, size, layer);
		}

		class RenderCamera : IDisposable
		{
			readonly Camera camera;
			readonly Texture2D clearTexture;
			readonly GuiCamera guiCamera;
			readonly int height;
			readonly int width;

			public RenderCamera(Size size, Layer layer)
			{
				width = (int)size.Width;
				height = (int)size.Height;

				clearTexture = ProceduralAssets.Textures.CreateSingleColour(Color.clear);

				guiCamera = new GuiCamera("RenderCamera", 10, layer, null);
				// Centring at half the size with orthographicSize set to half the height gives a
				// view of width by height units. For 256×128 the camera sits at (128, 64, 50) with
				// size 64, covering y 0–128 and, through the 256×128 target's aspect, x 0–256.
				guiCamera.Position = new Vector3(width / 2f, height / 2f, 50);

				camera = guiCamera.GameObject.GetComponent<Camera>();
				camera.orthographicSize = height / 2f;
			}

            public void Dispose()
            {
            	guiCamera.Disable();
            	camera.enabled = false;
            	guiCamera.DisposeIfNotNull();
            }

            public ITexturino TakeSnapshot()
            {
				// Switch the target to a texture and render.
                RenderTexture priorRenderTexture = RenderTexture.active;

                RenderTexture rt = new RenderTexture(width, height, 24);
                rt.filterMode = FilterMode.Bilinear;
                
                // Blitting the single-colour clear texture wipes the new target to transparent, so
                // pixels the graphic does not cover keep zero alpha. Blit also makes rt the active
                // render texture, which is why the prior one is restored below.
                Graphics.Blit(clearTexture, rt);

                camera.targetTexture = rt;
                camera.Render();
                // Detaches the texture once the single render is done, so later camera renders do
                // not draw into the snapshot.
                camera.targetTexture = null;

				RenderTexture.active = priorRenderTexture;

				return new Texturino(rt);
			}
		}

		protected AlphaMaskedGraphic(IMaterialis material, Size size, string name, Point? position, float zOrder, IInstance parent, float alpha, GuiPivotPoints pivot)
			: base(material.Material, size, null, name, position, null, null, false, zOrder, parent, alpha, pivot)
		{
			// Retained for the graphic's lifetime and balanced by the release in OnDispose.
			this.material = material.Retain();
		}

		protected override void OnDispose()
		{
			base.OnDispose();
			material.ReleaseIfNotNull();
		}
	}
}
