using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Widgets;
using Lanrimex.Unity.Core;
using UnityEngine;
using IInstance = Dalvitro.Unity.Widgets.IInstance;
using Camera = UnityEngine.Camera;

namespace Dalvitro.Unity.Ui.Orthographic.List
{
	/// <summary>
	/// A hidden camera draws the rows' layer into a screen-sized texture; the list area shows the
	/// top-left part of it through the soft-edge shader, so rows fade out at the top and bottom.
	/// </summary>
	public class SoftEdgedListRenderer : IListRenderer
	{
		private readonly GuiCamera camera;
		private readonly Material material;
		private readonly RenderTexture renderTexture;
		private readonly Graphic surface;

		public SoftEdgedListRenderer(IInstance parent, Size size)
		{
			renderTexture = GuiSnapshotCamera.CreateRenderTexture(new Size(YScreen.width, YScreen.height), "SoftEdgedList");

			camera = new GuiCamera("SoftEdgedListCamera", 100, UnityLayers.OrthoGuiText);
			camera.GameObject.GetComponent<Camera>().targetTexture = renderTexture;
			camera.AddComponent<ListCameraScript>();

			material = new Material(UnityAssets.Shaders.Custom.ListSoftEdge) {mainTexture = renderTexture};
			material.SetFloat("_MaxVertY", size.Height);

			surface = Graphic.Create(material, size, UnityLayers.OrthoGui, "SoftEdgedList", spritePosition: Point.zero, spriteSize: size, parent: parent);
		}

		public Shader BackgroundShader
		{
			get { return UnityAssets.Shaders.SelfIllum; }
		}

		public void Dispose()
		{
			// The camera goes before the texture, so it never draws into a destroyed target.
			camera.DisposeIfNotNull();
			surface.DisposeIfNotNull();
			Object.Destroy(material);
			Object.Destroy(renderTexture);
		}
	}
}
