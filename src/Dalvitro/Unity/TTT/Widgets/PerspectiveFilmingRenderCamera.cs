/*
 * Renders a layer-filtered perspective camera into its own anti-aliased render texture, either
 * once on request or every frame while started. The Unity camera is disabled, so it draws only
 * when Render calls it, and only depth is cleared because Render first blits a transparent texture
 * over the target. Start and Stop add and remove Render from the shared update event, guarded by
 * the running flag against double subscription. Dispose runs once, unsubscribes, destroys the
 * clear texture and disposes the camera wrapper.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Extensions;
using Dalvitro.Unity.TTT.ProceduralAssets;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Camera = Dalvitro.Unity.Widgets.Camera;
using Rect = UnityEngine.Rect;

namespace Dalvitro.Unity.TTT.Widgets
{
	public class PerspectiveFilmingRenderCamera : IDisposable
	{
		public PerspectiveFilmingRenderCamera(Size size, int depth, float nearClipPlane, int farClipPlane, int fieldOfView, Layer layer = null, Vector3? position = null, Quaternion? rotation = null, IInstance parent = null, string name = "RenderCamera")
		{
			var w = (int)size.Width;
			var h = (int)size.Height;
			clearTexture = Textures.CreateSingleColour(Color.clear);
			this.renderCamera = new Camera(name)
			{
				Depth = depth,
				FarClipPlane = farClipPlane,
				NearClipPlane = nearClipPlane,
				FieldOfView = fieldOfView,
				Position = position ?? new Vector3(),
				Rotation = rotation ?? Quaternion.identity,
				Parent = parent
			};
			// With no layer given, the mask falls back to the default layer.
			this.cullingMask = new LayerMask(layer ?? Layers.Default);
			this.camera = this.renderCamera.GameObject.GetComponent<UnityEngine.Camera>();
			this.camera.clearFlags = CameraClearFlags.Depth;
			this.camera.orthographic = false;
			this.camera.cullingMask = this.cullingMask.Value;
			// Disabled so Unity never renders it on its own; frames come only from Render.
			this.camera.enabled = false;
			this.Output = new RenderTexture(w, h, 24, RenderTextureFormat.ARGB32)
			{
				filterMode = FilterMode.Bilinear
			}.EnableAntiAliasing();
			// Starts the output transparent so it holds no leftover memory before the first frame.
			Graphics.Blit(this.clearTexture, this.Output);
			this.camera.targetTexture = this.Output;
		}
		public void CaptureStillFrame()
		{
			this.Render();
		}
		public void Dispose()
		{
			if (disposed)
			{
				return;
			}
			this.disposed = true;
			Context.Eventing.Update -= Render;
			this.clearTexture.Destroy();
			this.renderCamera.DisposeIfNotNull();
		}
		public void Start()
		{
			if (this.running)
			{
				return;
			}
			this.running = true;
			Context.Eventing.Update += Render;
		}
		public void Stop()
		{
			if (!this.running)
			{
				return;
			}
			this.running = false;
			Context.Eventing.Update -= Render;
		}
		/// <summary>
		/// Saves and restores the active render texture around the draw. DiscardContents followed
		/// by the blit resets the target to transparent before the camera renders over it.
		/// </summary>
		private void Render()
		{
			var active = RenderTexture.active;
			RenderTexture.active = this.Output;
			this.Output.DiscardContents();
			Graphics.Blit(this.clearTexture, this.Output);
			this.camera.Render();
			RenderTexture.active = active;
		}
		private readonly UnityEngine.Camera camera;
		private readonly Camera renderCamera;
		private readonly Texture2D clearTexture;
		private bool disposed;
		private bool running;
		/// <summary>
		/// The setter pushes the new mask to the camera at once, so it applies from the next
		/// render.
		/// </summary>
		public LayerMask CullingMask
		{
			get { return this.cullingMask; }
			set
			{
				this.cullingMask = value;
				this.camera.cullingMask = value.Value;
			}
		}
		public RenderTexture Output { get; private set; }
		private LayerMask cullingMask;
	}
}
