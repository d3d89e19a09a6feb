/*
 * Takes one-off perspective snapshots of a single layer. Each TakeSnapshot creates a fresh render
 * texture of the stored size, clears it with a transparent texture, renders the disabled camera
 * into it and then detaches it. Nothing here keeps a reference to a returned texture. By default
 * the clip planes sit at 1 and 3 with a 35 degree field of view.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.ProceduralAssets;
using Dalvitro.Unity.Design;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Camera = Dalvitro.Unity.Widgets.Camera;
using Rect = UnityEngine.Rect;

namespace Dalvitro.Unity.TTT.Widgets
{
	public class PerspectiveSnapshotRenderCamera : IDisposable
	{
		[UsedImplicitly]
		private static void WriteToDebugFile(Texture2D texture)
		{
		}
		public PerspectiveSnapshotRenderCamera(Size size, Layer layer, int depth = 10, int nearClipPlane = 1, int farClipPlane = 3, int fieldOfView = 35, string name = "RenderCamera")
		{
			width = (int)size.Width;
			height = (int)size.Height;
			this.clearTexture = Textures.CreateSingleColour(Color.clear);
			this.renderCamera = new Camera(name);
			this.renderCamera.Depth = depth;
			this.renderCamera.FarClipPlane = farClipPlane;
			this.renderCamera.NearClipPlane = nearClipPlane;
			this.renderCamera.FieldOfView = fieldOfView;
			this.camera = this.renderCamera.GameObject.GetComponent<UnityEngine.Camera>();
			this.camera.clearFlags = CameraClearFlags.Depth;
			this.camera.orthographic = false;
			this.camera.cullingMask = new LayerMask(layer).Value;
			// Disabled so the camera draws only inside TakeSnapshot.
			this.camera.enabled = false;
		}
		/// <summary>
		/// Stops and disables the camera before disposing its wrapper.
		/// </summary>
		public void Dispose()
		{
			this.camera.enabled = false;
			this.renderCamera.Disable();
			this.renderCamera.DisposeIfNotNull();
		}
		public Texture TakeSnapshot()
		{
			var active = RenderTexture.active;
			var renderTexture = new RenderTexture(width, height, 24, RenderTextureFormat.ARGB32)
			{
				filterMode = FilterMode.Bilinear
			};
			Graphics.Blit(this.clearTexture, renderTexture);
			this.camera.targetTexture = renderTexture;
			this.camera.Render();
			// Detaching the target stops later camera activity from drawing into a texture already
			// handed to the caller.
			this.camera.targetTexture = null;
			// Puts back whatever render texture was active before the snapshot.
			RenderTexture.active = active;
			return renderTexture;
		}
		private readonly Camera renderCamera;
		private readonly int height;
		private readonly UnityEngine.Texture2D clearTexture;
		private readonly UnityEngine.Camera camera;
		private readonly int width;
	}
}
