/*
 * Keeps one full-screen tinted overlay in static state. LoadResources builds a mesh scaled to the
 * screen with a black material whose alpha depends on the aspect ratio; later calls recolour that
 * material: the green channel shows a boost level, faded by VignetteFader or set directly from
 * boost events, and ReflectUnitRange splits a signed value into green or red. LoadResources must
 * run before the other members, which use the material and fader it creates. Dispose unsubscribes
 * from boost events and releases the texture, material, mesh and fader.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.BroadcastEvents;
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using Lanrimex.Unity.Core;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Dalvitro.Unity.TTT.Widgets
{
  public static class Vignette
  {
    static StandardInstance instance;
    static Mesh mesh;
    static Size size;
    static Texture texture;
    static Material material;
    static VignetteFader fader;

    public static void Dispose()
    {
      // Unsubscribing first keeps a late boost event from reaching the material being torn down.
      Context.Eventing.UnsubscribeFromEvent<BoostLevelChangedEvent>(OnBoostLevelChanged);

      // StillExists guards against a GameObject that has already been destroyed.
      if (instance != null && instance.StillExists)
      {
        var meshFilter = instance.GameObject.GetComponent<MeshFilter>();

        if (meshFilter != null)
        {
          var material = meshFilter.GetComponent<Renderer>().sharedMaterial;

          Resources.UnloadAsset(material.mainTexture);
          material.Destroy();
        }
      }

      instance.DisposeIfNotNull();
      if (mesh != null) Object.Destroy(mesh);
      texture = null;

      fader.DisposeIfNotNull();
    }

    public static void LoadResources()
    {
      // Repeated calls keep the existing overlay, mesh, material and fader.
      if (instance != null && instance.StillExists) return;

      texture  = Assets.Textures.Vignette;
      instance = new StandardInstance(new GameObject(), "Vignette", UnityLayers.OrthoGui);

      size = new Size(YScreen.width, YScreen.height);

      // The mesh spans 0 to 1 on both axes, so scaling by the screen size makes it cover the whole
      // screen.
      instance.LocalScale = new Vector3(size.Width, size.Height, 0);
      CreateMesh();

      material = new Material(Assets.Shaders.AlphaSelfIllumColourOverride);

      // Base darkness of the overlay depends on the screen's aspect ratio; only 15:9 (wvga) gets
      // full opacity.
      var alpha = Resolution.SwitchAR(
                                      _default: 0.7f,
                                      _4to3:    0.7f,
                                      _15to9:   1,
                                      _16to10:  0.7f,
                                      _16to9:   0.7f);

      material.mainTexture = texture;
      // Black with the chosen alpha; red and green are raised later as tints.
      material.color       = new Color(0, 0, 0, alpha);

      instance.AddComponent<MeshRenderer>().material = material;

      fader = new VignetteFader(material);
    }

    public static void ReflectBoostLevel(float level)
    {
      // Fades to the tint for the given level, and the subscription makes later boost changes
      // update it directly.
      Context.Eventing.SubscribeToEvent<BoostLevelChangedEvent>(OnBoostLevelChanged);

      var value = GetTintValueForBoost(level);

      fader.FadeTo(value);
    }

    public static void ReflectUnitRange(float n)
    {
      float g = 0;
      float r = 0;

      // A positive n goes to green and a negative one to red without its sign: 0.4 gives green 0.4
      // and red 0, -0.25 gives red 0.25 and green 0.
      if (n > 0) g = n;
      else r = n.SwapSign();

      material.color = material.color.SetG(g).SetR(r);
    }

    public static void Reset(float time = 0.4f)
    {
      fader.Reset(time);
    }

    public static void Show()
    {
      instance.Enable();
    }

    public static void StopReflectingBoostLevel()
    {
      Context.Eventing.UnsubscribeFromEvent<BoostLevelChangedEvent>(OnBoostLevelChanged);
      fader.FadeTo(0);
    }

    static void CreateMesh()
    {
      // Unity gives back a mesh owned by this filter; Dispose destroys it.
      mesh = instance.AddComponent<MeshFilter>().mesh;

      // A 3 by 3 grid of vertices at 0, 0.5 and 1 forms four quads.
      mesh.vertices = new[]
      {
        new Vector3(0, 0), new Vector3(0.5f, 0), new Vector3(1, 0), new Vector3(0, 0.5f),
        new Vector3(0.5f, 0.5f), new Vector3(1, 0.5f), new Vector3(0, 1),
        new Vector3(0.5f, 1), new Vector3(1, 1)
      };

      var u = 0.01f;
      var v = 0.99f;

      // The UVs mirror about the centre lines: outer columns sample x at u and the centre column
      // at v, while top and bottom rows sample y at v and the middle row at u, so each quad spans
      // the texture just inside its edges.
      mesh.uv = new[]
      {
        new Vector2(u, v), new Vector2(v, v), new Vector2(u, v), new Vector2(u, u),
        new Vector2(v, u), new Vector2(u, u), new Vector2(u, v), new Vector2(v, v),
        new Vector2(u, v)
      };

      // 24 indices give 8 triangles, two per quad.
      mesh.triangles = OverlayExtensions.WindCounterClockwise(new[]
      {
        0, 3, 1, 3, 4, 1, 1, 4, 2, 4, 5, 2, 3, 6, 4, 6, 7, 4,
        4, 7, 5, 7, 8, 5
      });

      mesh.RecalculateNormals();
    }

    static void OnBoostLevelChanged(BoostLevelChangedEvent e)
    {
      // A zero level fades out instead of jumping to a value.
      if (e.Level.RoughlyEquals(0))
      {
        fader.FadeTo(0);

        return;
      }

      var value = GetTintValueForBoost(e.Level);

      // Non-zero levels set green at once, without a fade.
      material.color = material.color.SetG(value);
    }

    static float GetTintValueForBoost(float level)
    {
      // A zero level gives no tint at all rather than the bottom of the range.
      if (level.RoughlyEquals(0)) return 0;

      return (level / Settings.MaxBoostLevel).UnitScaleToRange(0.1f, 0.3725f);
    }
  }
}
