/*
 * Renders a GUI camera node offscreen on demand: the constructor builds the stage and switches off
 * its camera, and KB clears a render texture, renders the stage into it once and unbinds it.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime {
public sealed class KH : System.IDisposable
{
	private static readonly Texture2D ClearTexture = ProceduralTextures.CreateSingleColour (Color.clear);
	private readonly Camera renderCamera;
	private readonly GuiCameraNode stage;
	private readonly string path;
	private Rect bounds;
	private NodeLayer prefabs;

	public KH (string path, int size = 10, ISceneNode r = null, NodeLayer prefabs = null)
	{
		this.path = path;
		JB = prefabs ?? NodeLayers.OrthoGuiText;
		stage = new GuiCameraNode (path, size, JB, null) { Parent = r };
		renderCamera = stage.GameObject.camera;
		// Disabled and inactive so the camera never draws each frame; it draws only through the
		// explicit Render in KB.
		renderCamera.enabled = false;
		renderCamera.gameObject.active = false;
		IB = stage.ViewPort;
	}

	private static void Clear (RenderTexture renderer)
	{
		renderer.DiscardContents();
		Graphics.Blit (ClearTexture, renderer);
	}

	public static RenderTexture HB (Dimensions size, string name = null)
	{
		// Sizes are truncated, so 10.9 by 4.2 gives a 10 by 4 texture, with no depth buffer.
		var width = (int)size.Width;
		var height = (int)size.Height;
		var textureRenderer = new RenderTexture (width, height, 0, RenderTextureFormat.ARGB32);
		textureRenderer.name = name;
		textureRenderer.Create();
		return textureRenderer;
	}

	public Rect IB { get { return bounds; } private set { bounds = value; } }

	public NodeLayer JB { get { return prefabs; } private set { prefabs = value; } }
	
	public void Dispose ()
	{
		DisposableExtensions.SafeDispose (stage);
	}

	public Texture KB (Dimensions size)
	{
		// A new texture is made on every call, and Dispose does not release it, so the caller owns
		// it.
		var textureRenderer = HB (size);
		return KB (textureRenderer);
	}

	public Texture KB (RenderTexture renderer)
	{
		Clear (renderer);
		renderCamera.targetTexture = renderer;
		renderCamera.Render ();
		renderCamera.targetTexture = null;
		RenderTexture.active = null;
		return renderer;
	}
}
}
