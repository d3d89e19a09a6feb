/*
 * Renders a layer to textures on demand. It wraps a GuiCamera whose Camera is disabled and whose
 * GameObject is inactive, so it draws only when TakeSnapshot clears a RenderTexture, targets it,
 * calls Render and detaches it.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.ProceduralAssets;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Camera = UnityEngine.Camera;

namespace Dalvitro.Unity.Ui.Orthographic
{
	public class GuiSnapshotCamera : System.IDisposable
	{
		private static readonly Texture2D clearTexture;
		private readonly Camera camera;
		private readonly GuiCamera guiCamera;
		private readonly string name;

		static GuiSnapshotCamera()
		{
			clearTexture = Textures.CreateSingleColour(Color.clear);
		}

		/// <summary>
		/// Blits a clear texture over the target so nothing from an earlier snapshot stays visible.
		/// </summary>
		private static void Clear(RenderTexture renderTexture)
		{
			renderTexture.DiscardContents();
			Graphics.Blit(clearTexture, renderTexture);
		}

		public static RenderTexture CreateRenderTexture(Size size, string name = null)
		{
			var w = (int) size.Width;
			var h = (int) size.Height;
			// The size is truncated to whole pixels, and 0 means no depth buffer.
			var rt = new RenderTexture(w, h, 0, RenderTextureFormat.ARGB32);
			rt.name = name;
			rt.Create();
			return rt;
		}

		public GuiSnapshotCamera
		(
			string name,
			int depth = 10,
			IInstance parent = null,
			Layer layer = null)
		{
			this.name = name;
			Layer = layer ?? UnityLayers.OrthoGuiText;
			guiCamera = new GuiCamera(name, depth, Layer) {Parent = parent};
			camera = guiCamera.GameObject.GetComponent<Camera>();
			camera.enabled = false;
			camera.gameObject.active = false;
			ViewPort = guiCamera.ViewPort;
		}

		public Rect ViewPort { get; private set; }
		public Layer Layer { get; private set; }

		public void Dispose()
		{
			guiCamera.DisposeIfNotNull();
		}
		
		/// <summary>
		/// Allocates a new texture on every call; nothing here releases it.
		/// </summary>
		public Texture TakeSnapshot(Size size)
		{
			var rt = CreateRenderTexture(size);
			return TakeSnapshot(rt);
		}
		
		public Texture TakeSnapshot(RenderTexture renderTexture)
		{
			Clear(renderTexture);
			camera.targetTexture = renderTexture;
			camera.Render();
			camera.targetTexture = null;
			RenderTexture.active = null;
			return renderTexture;
		}
	}
}
