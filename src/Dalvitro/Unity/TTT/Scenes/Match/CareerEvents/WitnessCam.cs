/*
 * Shows a picture-in-picture view: a perspective camera renders the scene into a 300 by 200 render
 * texture, which a self-lit graphic displays inside an overlay group beside a rear-view frame
 * model. The constructor builds everything hidden. Show moves the overlay to the scenario
 * position, places the camera relative to the house and, on the first show only, grows the overlay
 * from zero scale. Pause and Resume toggle just the overlay while shown, and a null scenario hides
 * both overlay and camera.
 */
using System;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Extensions;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents
{
  using Widgets;
  using Dalvitro.Unity.Widgets;

  namespace LittleHouse
  {
    public class WitnessCam: IDisposable
    {
      private readonly Unity.Widgets.Camera camera;
      private readonly IMaterialis frameMaterial;
      private readonly OverlayGroup instance;
      private readonly UnityEngine.Material material;
      private readonly UnityEngine.RenderTexture targetTexture;
      private bool enabled;
      private LittleHouse house;
      private bool paused;

      private static void ConfigureCamera(Unity.Widgets.Camera camera, UnityEngine.RenderTexture targetTexture)
      {
        var component = camera.GameObject.GetComponent<UnityEngine.Camera>();
        // Only depth is cleared, so colour already in the texture is not wiped before drawing.
        component.clearFlags = UnityEngine.CameraClearFlags.Depth;
        component.orthographic = false;
        component.fieldOfView = 53f;
        component.nearClipPlane = 0.01f;
        component.farClipPlane = 1000f;
        // A depth of 100 makes it render after cameras with lower depth.
        component.depth = 100f;
        component.cullingMask = new LayerMask(Layers.Default, Layers.Arena, Layers.Table, UnityLayers.Custom1).Value;
        component.useOcclusionCulling = true;
        component.targetTexture = targetTexture;
        // The camera stays off until Show enables it.
        camera.Disable();
      }

      private static void CreateFrame(IInstance parent, IMaterialis frameMaterial)
      {
        // Half scale in x and y, and zero in z, flattens the frame model onto the overlay.
        var num1 = (SX) 0.5f;

        var frame = Assets.Models.Career.LittleHouseRearView.Instantiate((UnityEngine.Vector3) new SPoint(150f, 100f),
          new UnityEngine.Vector3(0f, 180f, 180f).ToQuaternion(), null, UnityLayers.OrthoGui, null,
          parent, new UnityEngine.Vector3((float) num1, (float) num1, 0f));
        frame.AddMaterial(frameMaterial);
        frame.Z = 2f;
      }

      private static void CreateGraphic(IInstance parent, UnityEngine.Material material)
      {
        Graphic.Create(material, material.TextureSize(), name: "WitnessCamGraphic", position: new SPoint(0f, 0f), parent: parent);
      }

      public WitnessCam()
      {
        var size = (Size) new SSize(300f, 200f);
        camera = new Unity.Widgets.Camera("WitnessCam");
        // A 24-bit depth buffer gives the depth-only clear something to clear.
        targetTexture = new UnityEngine.RenderTexture((int) size.Width, (int) size.Height,
          24, UnityEngine.RenderTextureFormat.ARGB32);
        material = new UnityEngine.Material(Assets.Shaders.SelfIllum) {mainTexture = (UnityEngine.Texture) targetTexture};
        frameMaterial =
          (IMaterialis) new Materialis(Assets.Shaders.AlphaSelfIllumAlphaCombine,
            Assets.Textures.CareerMode.LittleHouseRearView).Retain();
        instance = new OverlayGroup("WitnessCam");
        CreateGraphic(instance, material);
        CreateFrame(instance, frameMaterial);
        ConfigureCamera(camera, targetTexture);
        instance.Disable();
      }

      public void Dispose()
      {
        instance.DisposeIfNotNull();
        camera.DisposeIfNotNull();
        ((ICountReferences<IMaterialis>) frameMaterial).ReleaseIfNotNull();
        if (targetTexture != (UnityEngine.Object) null)
          targetTexture.Release();
        if (material != (UnityEngine.Object) null)
          material.Destroy();
      }

      public void Pause()
      {
        // Does nothing unless the view is shown and not already paused.
        if (!enabled || paused)
          return;
        paused = true;
        instance.Disable();
      }

      public void Resume()
      {
        if (!enabled || !paused)
          return;
        paused = false;
        instance.Enable();
      }

      public void Show(LittleHouse house, LittleHouseScenario.WitnessCamData scenario)
      {
        if (scenario == null)
        {
          Hide();
        }
        else
        {
          this.house = house;
          camera.Enable();
          // The current scale is saved as the target of the grow animation below.
          var localScale = instance.LocalScale;
          instance.Position = (UnityEngine.Vector3) scenario.Position;
          instance.Enable();
          // The local position and rotation are set in the house's frame, and then the parent is
          // cleared.
          camera.Parent = this.house.Instance;
          camera.LocalPosition = new UnityEngine.Vector3(-1.28f, 0.6f, -1.69f);
          camera.SetLocalRotationY(40f);
          camera.Parent = null;
          // A repeated Show while already shown only moves the view and skips the animation.
          if (enabled)
            return;
          enabled = true;
          // For example, a saved scale of (1, 1, 1) goes from zero to (1, 1, 1) over 0.5 seconds.
          instance.LocalScale = UnityEngine.Vector3.zero;
          instance.ScaleTo (time: new float?(0.5f), scale: new UnityEngine.Vector3?(localScale));
        }
      }

      private void Hide()
      {
        if (!enabled)
          return;
        enabled = false;
        // Clearing paused here means a later Show starts unpaused, so Pause works again.
        paused = false;
        instance.Disable();
        camera.Disable();
      }
    }
  }
}
